using System.ComponentModel;

namespace Bootstrapper.Models.Util
{
    /// <summary>
    /// Provides static methods to help translate and handle error values. Some values are based on Windows errors.
    /// </summary>
    public static class ErrorHelper
    {
        /// <summary>
        /// Win32 CANCELLED error code.
        /// </summary>
        public const int CancelCode = 1223;

        /// <summary>
        /// HRESULT for a Win32 installation cancelled by the user.
        /// </summary>
        public const int CancelHResult = unchecked((int)0x80070642);

        /// <summary>
        /// Provides indication of failure from an HRESULT.
        /// </summary>
        /// <param name="hResult">HRESULT to check.</param>
        /// <returns>true if the HRESULT represents a failure</returns>
        public static bool HResultIsFailure(int hResult)
        {
            // HRESULTs set the sign bit on failure, so any negative value is a failure and zero or
            // positive values are success codes.
            return 0 > hResult;
        }

        /// <summary>
        /// Translates an HRESULT value to Win32 error value.
        /// </summary>
        /// <param name="hResult">HRESULT from WiX APIs.</param>
        /// <returns>The Win32 error that the HRESULT represents, or the HRESULT itself if it is not a Win32 error.</returns>
        public static int HResultToWin32(int hResult)
        {
            // Widening to long keeps the mask and the compare in 64-bit arithmetic, so the sign
            // bit of a failure HRESULT does not turn the check negative. Example: CancelHResult
            // 0x80070642 masks to 0x80070000, so the result is 0x642 (1602).
            long value = hResult;

            // If the HRESULT is in the Win32 value it is 0x8007 in the high word.
            if ((value & 0xFFFF0000) == 0x80070000)
            {
                // Only the low word carries the Win32 code. Any HRESULT whose high word is not
                // 0x8007 is returned unchanged.
                value &= 0xFFFF;
            }

            return (int)value;
        }

        /// <summary>
        /// Provides a human readable description of an HRESULT.
        /// </summary>
        /// <param name="hResult">HRESULT from WiX APIs.</param>
        /// <returns>Human readable formatted description of the HRESULT value.</returns>
        public static string HResultToMessage(int hResult)
        {
            if (0 == hResult)
            {
                return "OK";
            }
            else if (HResultIsFailure(hResult))
            {
                // Win32Exception is built from the raw HRESULT here, not from the value translated
                // by HResultToWin32.
                string errorMessage = new Win32Exception(hResult).Message;
                return string.Format("0x{0:X} {1}", hResult, errorMessage);
            }
            else
            {
                // Non-zero success codes have no system message, so only the number is shown, in
                // both decimal and hex.
                return string.Format("Result {0} (0x{0:X})", hResult);
            }
        }
    }
}
