namespace DalroTix
{
    /// <summary>
    /// Key-state holder whose fields all start cleared or zero; the meaning of delay and strength
    /// comes from its callers.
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
