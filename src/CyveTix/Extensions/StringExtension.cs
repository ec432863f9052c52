using System.Text;

namespace CyveTix.Extensions {
	/// <summary>
	/// A set of utility extension methods to deal with strings.
	/// </summary>
	public static class StringExtension {
        // Encode string to Hex Decimal
        #region Hex
        public static string EncodeHexString(string str) {
            // Each byte becomes two uppercase hex digits, so the output is twice the UTF-8 byte
            // count. For example, "A" is byte 65, which becomes "41".
            var sb = new System.Text.StringBuilder();
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
            foreach (var t in bytes)
            {
                sb.Append(t.ToString("X2"));
            }
            return sb.ToString();
        }
        public static string DecodeHexString(string hexString) {
            // Length / 2 rounds down, so an odd trailing character is ignored. A pair that is not
            // hex makes Convert.ToByte throw FormatException.
            byte[] raw = new byte[hexString.Length / 2];
            for (int i = 0; i < raw.Length; i++)
            {
                raw[i] = System.Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return System.Text.Encoding.UTF8.GetString(raw);
        }
        #endregion
        #region Base64
        static string Base64Encode(string plainText) {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
        static string Base64Decode(string base64EncodedData) {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
        #endregion

		/// <summary>
		/// Encodes the string as the hex form of its Base64 encoding.
		/// </summary>
		/// <returns>The encoded string.</returns>
		/// <param name="name">Name.</param>
		public static string Encode(this string name) {
            // For example, "Hi" becomes Base64 "SGk=", which becomes hex "53476B3D".
            return EncodeHexString(Base64Encode(name));
        }

		/// <summary>
		/// Decodes a string produced by Encode.
		/// </summary>
		/// <returns>The decoded string.</returns>
		/// <param name="name">Name.</param>
		public static string Decode(this string name) {
			// Undoes Encode in reverse order. Input not produced by Encode can throw
			// FormatException.
			return Base64Decode(DecodeHexString(name));
        }
	}
}
