/*
 * Keeps a name-indexed table of beep sounds together with the Notification whose beepers play
 * them. One Initialize overload writes two built-in sounds to the configured sounds XML file and
 * uses them; the other takes a list that is already loaded. PlaySound picks a sound by name or by
 * type and plays it on a thread-pool thread. That thread sets the first beeper's volume and steps
 * through the sound's tones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalmeTro.MobileLibrary.Notification;
using JalmeTro.MobileLibrary.Configuration;
using System.IO;
using JalmeTro.MobileLibrary.Sounds;
using System.Threading;
using log4net;
using System.Xml.Serialization;

namespace JalmeTro.MobileForms.Managers
{
    public static class SoundManager
    {
        private static Dictionary<string, Sound> sounds;
        private static Notification notification;

        #region Public Methods

        public static void Initialize(Notification notif)
        {
            List<Sound> sounds = new List<Sound> ();
            sounds.Add(new Sound
            {
                Name = "Positive",
                SoundType = SoundTypes.Success,
                Volume = 2,
                Tone = new List<Tone>{ new Tone { Duration = 200, Frequency = 3000 } }
            });
            sounds.Add(new Sound
            {
                Name = "Negative",
                SoundType = SoundTypes.Warn,
                Volume = 2,
                Tone = new List<Tone>{ new Tone { Duration = 200, Frequency = 600 } }
            });

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Sounds));
            // The target path is the AppSettings "Sounds" entry combined with AppPath, after
            // AppPath is turned from a URI into a local path; StreamWriter overwrites any existing
            // file.
            using (TextWriter writer = new StreamWriter(System.IO.Path.Combine(new Uri(JalmeTro.MobileLibrary.Configuration.Configuration.AppPath).LocalPath, JalmeTro.MobileLibrary.Configuration.Configuration.AppSettings["Sounds"])))
            {
                xmlSerializer.Serialize(writer, new Sounds { Sound = sounds });
            }

            SoundManager.sounds = sounds.ToDictionary(a => a.Name);
            notification = notif;
        }

        /// <summary>
        /// ToDictionary throws ArgumentException if two sounds share a name. Initialize must run
        /// before PlaySound, which reads sounds without a null check.
        /// </summary>
        public static void Initialize(List<Sound> xmlSounds, Notification notif)
        {
            sounds = xmlSounds.ToDictionary(a => a.Name);
            notification = notif;
        }

        public static void PlaySound(SoundTypes soundType, string key)
        {
            // A non-empty key that is not found plays nothing; it does not fall back to the sound
            // type.
            if (!string.IsNullOrEmpty(key))
            {
                if (sounds.ContainsKey(key))
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(PlayTones), sounds[key]);
                }
            }
            else
            {
                // Without a key, the first sound of the requested type in dictionary enumeration
                // order is played; after the default Initialize, SoundTypes.Success gives
                // "Positive".
                var firstSound = sounds.Values.Where((a) => { return a.SoundType == soundType; }).FirstOrDefault();
                if (firstSound != null)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(PlayTones), firstSound);
                }
            }
        }
        #endregion

        #region Help Methods
        private static void PlayTones(object state)
        {
            Sound sound = state as Sound;
            if (notification.GetBeepers().Count > 0)
            {
                BeeperDevice beeper = notification.GetBeepers()[0];
                // The lock serializes overlapping requests so tones and volumes from two sounds do
                // not interleave on the same beeper.
                lock (beeper)
                {
                    beeper.Volume = sound.Volume;
                    foreach (Tone tone in sound.Tone)
                    {
                        beeper.ContinuousBeep(tone.Frequency);
                        // Each tone blocks this pool thread for Duration milliseconds, so
                        // "Positive" holds the beeper for 200 ms at 3000 Hz.
                        Thread.Sleep(tone.Duration);
                        beeper.StopBeep();
                    }
                }
            }
        }
        #endregion

    }
}
