using System.Runtime.InteropServices;

namespace ValriRix
{
    /// <summary>
    /// The string marshals as ANSI by default, and the parsing is done natively rather than by
    /// .NET's culture rules.
    /// </summary>
    public static class UiUtilsInterop
    {
        #region Native

        /**
         * Converts the given string to a double.
         *
         * @param value The string value to convert.
         *
         * @return The double value of the string.
         */
        [DllImport("uiutils.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern double ToObtavexDouble(string value);

        #endregion
    }
}
