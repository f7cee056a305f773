/*
 * Names the keys the logic layer reacts to.
 */
namespace MitaTec
{
    /// <summary>
    /// 逻辑层监听的按键；值与引擎的按键码相同，表现层可直接转换。
    /// </summary>
    public static class Keyboard
    {
        /// <summary>
        /// Keys without a member here, such as C or F8, still cast to Code, but only as unnamed
        /// values that match no case.
        /// </summary>
        public enum Code
        {
            Space = 32,
            Period = 46,
            A = 97,
            B = 98,
            D = 100,
            M = 109,
            P = 112,
            S = 115,
            W = 119,
            X = 120,
            Z = 122,
            Delete = 127,
            Home = 278,
            End = 279,
            F1 = 282,
            F2 = 283,
            F3 = 284,
            F4 = 285,
            F5 = 286,
            F6 = 287,
            F7 = 288,
            F9 = 290,
            F10 = 291,
            F11 = 292,
            F12 = 293,
        }
    }
}
