// Stand-in for the phone's vibration motor, a device this machine does not have: it does nothing.
public static class Vibration
{
    public static void Vibrate(long milliseconds) { }
}
