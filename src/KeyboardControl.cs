namespace DalroTix
{
    /// <summary>
    /// State of one camera navigation key: whether it acts on this tick, whether it was down on
    /// the last one, the ticks left in the window for a quick repeated tap with Shift, and the
    /// speed multiplier that such taps build up.
    /// </summary>
    public class KeyboardControl
    {
        public bool lastPressed;
        public bool pressed;
        public int delay;
        public int strength;

        public KeyboardControl()
        {
            pressed = false;
            lastPressed = false;
            delay = 0;
            strength = 0;
        }
    }
}
