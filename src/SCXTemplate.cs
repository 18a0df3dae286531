/*
 * Holds one shared static byte array, which starts out null.
 */
using System;

namespace DalroTix
{
    public class SCXTemplate
    {
        public static Byte[] content = null;
    }
}
