// Stand-in for I2 Localization, a small working replacement: terms are looked up in the project's
// own table Resources/I2Languages.csv beside the running program (a Key column, then one column a
// language). Right-to-left fixing and parameters are passed over: no right-to-left language ships.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        static string[][] table;

        /// <summary>
        /// The term's text in overrideLanguage when given, else in the table's first language;
        /// null for a term or language that is not in the table.
        /// </summary>
        public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            if (table == null)
                table = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv")).Select(line => line.Split(',')).ToArray();
            int column = overrideLanguage == null ? 1 : Array.IndexOf(table[0], overrideLanguage);
            string[] row = table.Skip(1).FirstOrDefault(r => r[0] == Term);
            return row != null && column > 0 ? row[column] : null;
        }
    }
}
