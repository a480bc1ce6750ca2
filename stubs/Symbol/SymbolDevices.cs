// Stand-in for the Symbol (Motorola) device API of the hand-held terminals: keypad, MT2000 key
// notifier and Fusion WLAN. There is no such device on a PC, so these hold no device: no event is
// ever raised, and the status bar only hooks them on Windows CE.
using System;

namespace Symbol.Keyboard
{
    public class KeyboardEventArgs : EventArgs
    {
        public int KeyState { get; set; }
    }

    public class KeyPad : IDisposable
    {
        public delegate void KeyboardEventHandler(object sender, KeyboardEventArgs e);

        public event KeyboardEventHandler AlphaNotify;
        public event KeyboardEventHandler KeyStateNotify;

        public bool AlphaMode { get; set; }

        public void Dispose()
        {
        }
    }
}

namespace Symbol.MT2000.Utils
{
    public class KeyStateNotifier : IDisposable
    {
        public event EventHandler KeyStateChanged;

        public bool Orange { get; set; }

        public void Dispose()
        {
        }
    }
}

namespace Symbol.Fusion.WLAN
{
    public class StatusChangeArgs : EventArgs
    {
        public Adapter.SignalQualityRange SignalQuality { get; set; }
    }

    public class Adapter
    {
        public enum SignalQualityRange { Lost, VeryLow, Low, Good, VeryGood, Excellent }

        public delegate void SignalQualityHandler(object sender, StatusChangeArgs e);

        public event SignalQualityHandler SignalQualityChanged;
    }

    public class WLAN : IDisposable
    {
        public Adapter[] Adapters { get; } = new Adapter[0];

        public void Dispose()
        {
        }
    }
}
