using System;
using System.Collections.Generic;

namespace JalmeTro.MobileLibrary.Notification
{
    public enum DeviceActiveSyncStatus
    {
        Disconnected,
        Connected
    }

    public delegate void DeviceActiveSyncStateChangedHandler(DeviceActiveSyncStatus status);

    /// <summary>
    /// The terminal's beepers, LEDs and vibrators and its ActiveSync cradle state. These are the
    /// device boundary: this library holds no device driver, so the lists are empty and no
    /// ActiveSync change is raised, as on a PC.
    /// </summary>
    public class Notification : IDisposable
    {
        public event DeviceActiveSyncStateChangedHandler OnActiveSyncStatusChanged;

        public List<BeeperDevice> GetBeepers()
        {
            return new List<BeeperDevice>();
        }

        public List<LedDevice> GetLEDs()
        {
            return new List<LedDevice>();
        }

        public List<VibratorDevice> GetVibrators()
        {
            return new List<VibratorDevice>();
        }

        public void Dispose()
        {
        }
    }

    public abstract class BeeperDevice
    {
        public int Volume { get; set; }

        public abstract void Beep(int frequency, int duration);

        public abstract void ContinuousBeep(int frequency);

        public abstract void StopBeep();
    }

    public abstract class LedDevice
    {
        public abstract void Blink(int onDuration, int offDuration);
    }

    public abstract class VibratorDevice
    {
    }
}
