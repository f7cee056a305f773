/*
 * Static pass-through to System.Threading.Interlocked. Each overload forwards its arguments
 * unchanged and returns whatever Interlocked returns, so it keeps the same atomic behaviour. It is
 * declared in the System.Threading namespace, so code importing that namespace sees it beside
 * Interlocked.
 */
using System;
using System.Threading;

namespace System.Threading
{
    public static class ClientInterlocked
    {
        /// <summary>
        /// Returns the value after the addition. Integer overflow wraps around instead of throwing.
        /// </summary>
        public static int Add(ref int location,int value)
        {
            return Interlocked.Add(ref location, value);
        }

        public static long Add(ref long location, long value)
        {
            return Interlocked.Add(ref location, value);
        }

        /// <summary>
        /// Stores value only if location currently equals comparand. It always returns the value
        /// that was there before, so the caller compares the result with comparand to learn whether
        /// the swap happened.
        /// </summary>
        public static double CompareExchange(ref double location, double value , double comparand)
        {
            return Interlocked.CompareExchange(ref location, value, comparand);
        }

        public static int CompareExchange(ref int location, int value, int comparand)
        {
            return Interlocked.CompareExchange(ref location, value, comparand);
        }

        public static long CompareExchange(ref long location, long value, long comparand)
        {
            return Interlocked.CompareExchange(ref location, value, comparand);
        }

        public static IntPtr CompareExchange(ref IntPtr location,IntPtr value,IntPtr comparand)
        {
            return Interlocked.CompareExchange(ref location, value, comparand);
        }

        public static object CompareExchange(ref object location,object value, object comparand)
        {
            return Interlocked.CompareExchange(ref location, value, comparand);
        }

        public static float CompareExchange(ref float location,float value,float comparand)
        {
            return Interlocked.CompareExchange(ref location, value, comparand);
        }

        /// <summary>
        /// Returns the value after the decrement, as Increment and Add do.
        /// </summary>
        public static int Decrement(ref int location)
        {
            return Interlocked.Decrement(ref location);
        }

        public static long Decrement(ref long location)
        {
            return Interlocked.Decrement(ref location);
        }

        /// <summary>
        /// Replaces the value unconditionally and returns the previous one.
        /// </summary>
        public static double Exchange(ref double location,double value)
        {
            return Interlocked.Exchange(ref location, value);
        }

        public static int Exchange(ref int location,int value)
        {
            return Interlocked.Exchange(ref location, value);
        }

        public static long Exchange(ref long location, long value)
        {
            return Interlocked.Exchange(ref location, value);
        }

        public static IntPtr Exchange(ref IntPtr location,IntPtr value)
        {
            return Interlocked.Exchange(ref location, value);
        }

        public static object Exchange(ref object location, object value)
        {
            return Interlocked.Exchange(ref location, value);
        }

        public static float Exchange(ref float location, float value)
        {
            return Interlocked.Exchange(ref location, value);
        }

        public static int Increment(ref int location)
        {
            return Interlocked.Increment(ref location);
        }

        public static long Increment(ref long location)
        {
            return Interlocked.Increment(ref location);
        }

        /// <summary>
        /// Reads a 64-bit value as a single operation. This matters where plain 64-bit reads are
        /// not atomic, as in 32-bit processes.
        /// </summary>
        public static long Read(ref long location)
        {
             return Interlocked.Read(ref location);
        }
        
    }
}
