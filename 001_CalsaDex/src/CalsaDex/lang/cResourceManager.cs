/*
 * Loads the program's interface strings from INI files into the shared dictionary
 * cGlobalSettings.dResStrings, with upper-cased keys, and resolves brace-wrapped tokens when a
 * string is looked up. The static field iniLanguage holds the file the static loaders and the
 * generation methods read. It is set by either constructor or by LoadStringsFromIni(settings), so
 * one of these must run before the parameterless loader or any Create/Add/Write method. The
 * CreateOtherLanguage and AddMissingString methods take keys from the USER_DETAILS section and
 * write matching translations into per-language INI files through cWin32APIs.IniWriteValue.
 */
using ElreTia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.ServiceModel;
using System.Web.Services;
using System.Data;
using System.IO;


using System.Security.Cryptography;
using Newtonsoft.Json;

namespace CalsaDex.lang
{
    public class cResourceManager
    {
        /// <summary>
        /// Static, so every instance and static method shares it. The most recent constructor call
        /// or LoadStringsFromIni(settings) call decides which file all of them read.
        /// </summary>
        static cIniFile iniLanguage;
        /// <summary>
        /// Filled only by ShiftString. Because it is static and never cleared, it keeps growing
        /// across calls.
        /// </summary>
        static Dictionary<String, String> iniItems = new Dictionary<String, String>();

        /// <summary>
        /// Only points iniLanguage at LANG_EN_INI under the startup folder. No strings are loaded
        /// until LoadStringsFromIni runs.
        /// </summary>
        public cResourceManager()
        {
            iniLanguage = new cIniFile(GetDefaultLanguageIniName());
        }

        /// <summary>
        /// Takes the file name from oLanguageSettings.IniName relative to the startup folder. Like
        /// the default constructor, it loads nothing by itself.
        /// </summary>
        public cResourceManager(cLanguageSettings oLanguageSettings)
        {
            iniLanguage = new cIniFile(GetLanguageIniName(oLanguageSettings));
        }

        static string GetDefaultLanguageIniName()
        {
            return PathEx.Combine(Application.StartupPath, CalsaDex.Properties.Resources.LANG_EN_INI);
        }

        static string GetLanguageIniName(cLanguageSettings oLanguageSettings)
        {
            return PathEx.Combine(Application.StartupPath, oLanguageSettings.IniName);
        }

        /// <summary>
        /// Merges every section of RCP_INI into iniItems. A key repeated in two sections with
        /// different values gives two pairs with the same key, and ToDictionary then throws;
        /// nothing in this method catches that.
        /// </summary>
        public void ShiftString()
        {
            cIniFile ini = new cIniFile(PathEx.Combine(Application.StartupPath, CalsaDex.Properties.Resources.RCP_INI));

            string[] sectionNames = ini.GetSectionNames();

            foreach (string section in sectionNames)
            {
                // GroupBy plus First keeps the first value of a key within one section. For
                // example, A=1 followed by A=2 keeps A=1.
                iniItems = iniItems
                .Union(ini.GetSectionValuesAsList(section)
                .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                .Select(kvp => kvp.First()))
                .ToDictionary(s => s.Key, s => s.Value);
            }
        }

        /// <summary>
        /// Replaces iniLanguage and merges every section of the chosen file into dResStrings, on
        /// top of whatever is already loaded. The outer catch swallows failures such as a null
        /// settings object or an unreadable file.
        /// </summary>
        public static Boolean LoadStringsFromIni(cLanguageSettings oLanguageSettings)
        {
            try
            {
                // Stored in the static field so that later parameterless loads and generation
                // methods read this same file.
                iniLanguage = new cIniFile(PathEx.Combine(Application.StartupPath, oLanguageSettings.IniName));

                String[] sectionNames = iniLanguage.GetSectionNames();

                foreach (String section in sectionNames)
                {
                    try
                    {
                        // Union compares whole key/value pairs, so a key already loaded with a
                        // different value survives as two pairs and ToDictionary throws. The catch
                        // then drops that entire section, keeping what earlier sections loaded.
                        // Keys are upper-cased before the union, so keys that differ only in case
                        // are treated as one key.
                        cGlobalSettings.dResStrings = cGlobalSettings.dResStrings
                                  .Union(iniLanguage.GetSectionValuesAsList(section)
                                  .Select(kvp => new KeyValuePair<String, String>(kvp.Key.ToUpper(), kvp.Value))
                                  .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                                  .Select(kvp => kvp.First()))
                                  .ToDictionary(s => s.Key.ToUpper(), s => s.Value);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Returns true even when the file could not be read or every section was dropped, so
            // callers cannot detect a failure from the result.
            return true;
        }

        /// <summary>
        /// Re-reads the file already held in iniLanguage. If no constructor or settings overload
        /// has run, the field is null and the outer catch swallows the error, leaving dResStrings
        /// unchanged. Loading the same file twice changes nothing, because identical pairs are
        /// merged by Union.
        /// </summary>
        public static Boolean LoadStringsFromIni()
        {
            try
            {
                String[] sectionNames = iniLanguage.GetSectionNames();

                foreach (String section in sectionNames)
                {
                    try
                    {
                        // Same merge as the settings overload. When a second language is layered
                        // over a first, any section that redefines an already-loaded key with new
                        // text throws and is dropped. For example, with SAVE=Save loaded, a
                        // section giving SAVE=Speichern is skipped entirely, so the earlier text
                        // stays.
                        cGlobalSettings.dResStrings = cGlobalSettings.dResStrings
                                  .Union(iniLanguage.GetSectionValuesAsList(section)
                                  .Select(kvp => new KeyValuePair<String, String>(kvp.Key.ToUpper(), kvp.Value))
                                  .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                                  .Select(kvp => kvp.First()))
                                  .ToDictionary(s => s.Key.ToUpper(), s => s.Value);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return true;
        }

        /// <summary>
        /// Inverts dResStrings so that keys sharing identical text are grouped together. Each group
        /// of two or more keys produces one report line in sb.
        /// </summary>
        public static void findDuplicates()
        {
            StringBuilder sb = new StringBuilder();

            // The lookup is keyed by the string value with the default case-sensitive comparison,
            // so "OK" and "Ok" do not count as duplicates.
            ILookup<string, string> resourceStringLookup = cGlobalSettings.dResStrings.ToLookup(keyvalStr => keyvalStr.Value, keyvalStr => keyvalStr.Key);

            IEnumerable<IGrouping<string, string>> duplicates = resourceStringLookup.Where(group => group.Count() > 1);
            foreach (IGrouping<string, string> duplicate in duplicates)
            {
                // The empty seed means each list starts with a separator. Keys A and B sharing the
                // text "OK" give ", A, B" and the line "Duplicate string keys: , A, B - Used: OK".
                string duplicateKeys = duplicate.Aggregate("", (seed, val) => seed + ", " + val);
                string dupstr = "Duplicate string keys: " + duplicateKeys + " - Used: " + duplicate.Key;
                sb.AppendLine(dupstr);
            }
        }

        /// <summary>
        /// For each language file in PATH_LANGUAGE_DIR, finds its companion INI by the name prefix
        /// and picks the translations of the USER_DETAILS keys. These are written into the
        /// LANGUAGE_GENRAL section of a copy of the language file. Keys with no translation are not
        /// written.
        /// </summary>
        public void CreateOtherLanguageFROMRCP_INI()
        {
            string[] sectionNames = iniLanguage.GetSectionNames();
            Dictionary<string, string> zResStrings = new Dictionary<string, string>();
            foreach (String section in sectionNames)
            {
                // Only the USER_DETAILS section supplies keys. All other sections of iniLanguage
                // are ignored.
                if (section == "USER_DETAILS")
                {
                    zResStrings = zResStrings
                    .Union(iniLanguage.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }
            }

            String[] files = Directory.GetFiles(path: Properties.Resources.PATH_LANGUAGE_DIR, searchPattern: Properties.Resources.FILTER_NAME_LANGUAGE);
            String[] myLanguageINI_NAMES;

            foreach (String iniFile in files)
            {
                var fileName = Path.GetFileNameWithoutExtension(iniFile);
                // Keeps the part of the name before PATTERN_TWO_UNDERSCORE. If the pattern is
                // absent, IndexOf returns -1 and Substring throws, which ends the whole method.
                fileName = fileName.Substring(0, fileName.IndexOf(Properties.Resources.PATTERN_TWO_UNDERSCORE));
                // First throws InvalidOperationException when no file in the search folder matches
                // the prefix, so every language file needs a companion INI.
                var file = Directory.GetFiles(path: Properties.Resources.PATH_SEARCH_TO_INI_FROM_LANGUAGE_DIR, searchPattern: fileName + Properties.Resources.PATTERN_TWO_UNDERSCORE + Properties.Resources.FILTER_INI).First();
                cIniFile iniFinal = new cIniFile(file);
                myLanguageINI_NAMES = iniFinal.GetSectionNames();

                Dictionary<String, String> languageStrings = new Dictionary<String, String>();
                foreach (String section in myLanguageINI_NAMES)
                {
                    // Merges all sections of the companion INI. A key repeated across sections
                    // with different values makes ToDictionary throw, and nothing here catches it.
                    languageStrings = languageStrings.Distinct()
                    .Union(iniFinal.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }
                Dictionary<string, string> translatedStrings = new Dictionary<string, string>();
                // All is used as a loop. The lambda always returns true, so every source key is
                // visited, and only keys found in the companion file are added.
                zResStrings.All(x => { if (languageStrings.ContainsKey(x.Key)) translatedStrings.Add(x.Key, languageStrings[x.Key]); return true; });

                // The output name comes from a tag substitution. If the tag is not in the path,
                // fullFileName equals iniFile, the copy is skipped, and the writes go into the
                // source language file itself.
                string fullFileName = iniFile.Replace(Properties.Resources.TAG_FILTER_REMOVE_FIRST, Properties.Resources.TAG_FILTER_REMOVE_SECOND);
                // An existing output file is kept as it is, so only the keys written below are
                // overwritten and its other entries survive.
                if (!File.Exists(fullFileName))
                    File.Copy(iniFile, fullFileName);

                foreach (KeyValuePair<String, String> r in translatedStrings)
                    cWin32APIs.IniWriteValue(section: Properties.Resources.LANGUAGE_GENRAL, key: r.Key, value: r.Value, filePath: fullFileName);
            }
        }

        /// <summary>
        /// Same flow as CreateOtherLanguageFROMRCP_INI, except that the translations go into the
        /// LANGUAGE_USERDETAILS section.
        /// </summary>
        public void CreateOtherLanguageFROMADU_INI()
        {
            string[] sectionNames = iniLanguage.GetSectionNames();
            Dictionary<string, string> zResStrings = new Dictionary<string, string>();
            foreach (String section in sectionNames)
            {

                if (section == "USER_DETAILS")
                {

                    zResStrings = zResStrings
                    .Union(iniLanguage.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }
            }

            String[] files = Directory.GetFiles(path: Properties.Resources.PATH_LANGUAGE_DIR, searchPattern: Properties.Resources.FILTER_NAME_LANGUAGE);
            String[] myLanguageINI_NAMES;

            foreach (String iniFile in files)
            {
                var fileName = Path.GetFileNameWithoutExtension(iniFile);
                fileName = fileName.Substring(0, fileName.IndexOf(Properties.Resources.PATTERN_TWO_UNDERSCORE));

                var file = Directory.GetFiles(path: Properties.Resources.PATH_SEARCH_TO_INI_FROM_LANGUAGE_DIR, searchPattern: fileName + Properties.Resources.PATTERN_TWO_UNDERSCORE + Properties.Resources.FILTER_INI).First();
                cIniFile iniFinal = new cIniFile(file);
                myLanguageINI_NAMES = iniFinal.GetSectionNames();

                Dictionary<String, String> languageStrings = new Dictionary<String, String>();
                foreach (String section in myLanguageINI_NAMES)
                {
                    languageStrings = languageStrings.Distinct()
                    .Union(iniFinal.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }
                Dictionary<string, string> translatedStrings = new Dictionary<string, string>();
                zResStrings.All(x => { if (languageStrings.ContainsKey(x.Key)) translatedStrings.Add(x.Key, languageStrings[x.Key]); return true; });

                string fullFileName = iniFile.Replace(Properties.Resources.TAG_FILTER_REMOVE_FIRST, Properties.Resources.TAG_FILTER_REMOVE_SECOND);
                if (!File.Exists(fullFileName))
                    File.Copy(iniFile, fullFileName);

                foreach (KeyValuePair<String, String> r in translatedStrings)

                    cWin32APIs.IniWriteValue(section: Properties.Resources.LANGUAGE_USERDETAILS, key: r.Key, value: r.Value, filePath: fullFileName);

            }
        }
        /// <summary>
        /// Same flow again, but keys without a translation are filled with their source text. As a
        /// result, every USER_DETAILS key ends up in the LANGUAGE_PACKAGE section.
        /// </summary>
        public void CreateOtherLanguageFROMPB_INI()
        {
            string[] sectionNames = iniLanguage.GetSectionNames();
            Dictionary<string, string> zResStrings = new Dictionary<string, string>();
            foreach (String section in sectionNames)
            {

                if (section == "USER_DETAILS")
                {

                    zResStrings = zResStrings
                    .Union(iniLanguage.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }
            }

            string[] files = Directory.GetFiles(path: Properties.Resources.PATH_LANGUAGE_DIR, searchPattern: Properties.Resources.FILTER_NAME_LANGUAGE);
            String[] myLanguageINI_NAMES;

            foreach (string iniFile in files)
            {
                var fileName = Path.GetFileNameWithoutExtension(iniFile);
                fileName = fileName.Substring(0, fileName.IndexOf(Properties.Resources.PATTERN_TWO_UNDERSCORE));

                var file = Directory.GetFiles(path: Properties.Resources.PATH_SEARCH_TO_INI_FROM_LANGUAGE_DIR, searchPattern: fileName + Properties.Resources.PATTERN_TWO_UNDERSCORE + Properties.Resources.FILTER_INI).First();
                cIniFile iniFinal = new cIniFile(file);
                myLanguageINI_NAMES = iniFinal.GetSectionNames();

                Dictionary<String, String> languageStrings = new Dictionary<String, String>();
                foreach (String section in myLanguageINI_NAMES)
                {
                    languageStrings = languageStrings.Distinct()
                    .Union(iniFinal.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }
                Dictionary<string, string> translatedStrings = new Dictionary<string, string>();
                zResStrings.All(x => { if (languageStrings.ContainsKey(x.Key)) translatedStrings.Add(x.Key, languageStrings[x.Key]); return true; });
                // Runs after the translation pass and adds only keys still missing, so source text
                // never replaces a translation. If REGISTER has no translation, for example, it is
                // written with its USER_DETAILS value.
                zResStrings.All(x => { if (!translatedStrings.ContainsKey(x.Key)) translatedStrings.Add(x.Key, x.Value); return true; });

                string fullFileName = iniFile.Replace(Properties.Resources.TAG_FILTER_REMOVE_FIRST, Properties.Resources.TAG_FILTER_REMOVE_SECOND);
                if (!File.Exists(fullFileName))
                    File.Copy(iniFile, fullFileName);

                foreach (KeyValuePair<String, String> r in translatedStrings)
                    cWin32APIs.IniWriteValue(section: Properties.Resources.LANGUAGE_PACKAGE, key: r.Key, value: r.Value, filePath: fullFileName);

            }
        }
        /// <summary>
        /// Handles only the REGISTER key and writes it straight into each language file in
        /// PATH_LANGUAGE_DIR, with no copy step.
        /// </summary>
        public void AddMissingStringFROMADU_INI()
        {
            string[] sectionNames = iniLanguage.GetSectionNames();
            Dictionary<string, string> zResStrings = new Dictionary<string, string>();
            foreach (String section in sectionNames)
            {

                if (section == "USER_DETAILS")
                {

                    zResStrings = zResStrings
                    .Union(iniLanguage.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }
            }
            // If USER_DETAILS has no REGISTER key, this leaves the dictionary empty and nothing is
            // written, although every language file and companion INI is still opened.
            zResStrings = zResStrings.Where(x => x.Key == "REGISTER").ToDictionary(s => s.Key, s => s.Value);

            String[] files = Directory.GetFiles(path: Properties.Resources.PATH_LANGUAGE_DIR, searchPattern: Properties.Resources.FILTER_NAME_LANGUAGE);
            String[] myLanguageINI_NAMES;

            foreach (String iniFile in files)
            {
                var fileName = Path.GetFileNameWithoutExtension(iniFile);
                fileName = fileName.Substring(0, fileName.IndexOf(Properties.Resources.PATTERN_TWO_UNDERSCORE));

                var file = Directory.GetFiles(path: Properties.Resources.PATH_SEARCH_TO_INI_FROM_LANGUAGE_DIR, searchPattern: fileName + Properties.Resources.PATTERN_TWO_UNDERSCORE + Properties.Resources.FILTER_INI).First();
                cIniFile iniFinal = new cIniFile(file);
                myLanguageINI_NAMES = iniFinal.GetSectionNames();

                Dictionary<String, String> languageStrings = new Dictionary<String, String>();
                foreach (String section in myLanguageINI_NAMES)
                {
                    languageStrings = languageStrings.Distinct()
                    .Union(iniFinal.GetSectionValuesAsList(section)
                    .GroupBy(stringToGroupBy => stringToGroupBy.Key)
                    .Select(kvp => kvp.First()))
                    .ToDictionary(s => s.Key, s => s.Value);
                }

                Dictionary<string, string> translatedStrings = new Dictionary<string, string>();
                zResStrings.All(x => { if (languageStrings.ContainsKey(x.Key)) translatedStrings.Add(x.Key, languageStrings[x.Key]); return true; });

                // Targets iniFile directly, unlike the Create methods, which write into the
                // renamed copy.
                foreach (KeyValuePair<String, String> r in translatedStrings)
                    cWin32APIs.IniWriteValue(section: Properties.Resources.LANGUAGE_USERDETAILS, key: r.Key, value: r.Value, filePath: iniFile);

            }
        }

        /// <summary>
        /// Writes every loaded string into the first section name of iniLanguage, inside
        /// LANG_EN_INI. Keys are written upper-cased, as they are stored.
        /// </summary>
        public void WriteNewINI()
        {
            String[] sectionNames = iniLanguage.GetSectionNames();

            foreach (KeyValuePair<String, String> RsString in cGlobalSettings.dResStrings)
            {
                // sectionNames[0] is read only inside the loop, so an iniLanguage file with no
                // sections throws only when dResStrings is not empty.
                cWin32APIs.IniWriteValue(section: sectionNames[0], key: RsString.Key, value: RsString.Value, filePath: PathEx.Combine(Application.StartupPath, CalsaDex.Properties.Resources.LANG_EN_INI));
            }
        }

        /// <summary>
        /// Looks up a string case-insensitively by upper-casing the key the same way the loaders
        /// did. Tokens are then replaced in a fixed order. A null key throws.
        /// </summary>
        public static String LoadString(String sKey)
        {
            sKey = sKey.ToUpper();
            if (cGlobalSettings.dResStrings.ContainsKey(sKey))
            {
                String sValue = cGlobalSettings.dResStrings[sKey];

                // Alter string if it contains a link to another resource string instead of to a string value
                if (sValue.IndexOf(Properties.Resources.CURLY_BRACKET_OPEN + "PRODUCT_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE) != -1)
                {
                    sValue = sValue.Replace(Properties.Resources.CURLY_BRACKET_OPEN + "PRODUCT_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE, ElreTia.cGlobal.DATABASE_DIR_APP_NAME);
                }

                // PROCESS_NAME and USER_APP_NAME below resolve to the same value as PRODUCT_NAME.
                if (sValue.IndexOf(Properties.Resources.CURLY_BRACKET_OPEN + "PROCESS_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE) != -1)
                {
                    sValue = sValue.Replace(Properties.Resources.CURLY_BRACKET_OPEN + "PROCESS_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE, ElreTia.cGlobal.DATABASE_DIR_APP_NAME);
                }

                if (sValue.IndexOf(Properties.Resources.CURLY_BRACKET_OPEN + "USER_APP_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE) != -1)
                {
                    sValue = sValue.Replace(Properties.Resources.CURLY_BRACKET_OPEN + "USER_APP_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE, ElreTia.cGlobal.DATABASE_DIR_APP_NAME);
                }

                // This only renames the token to PRODUCT_CODE. Nothing later in this method
                // resolves PRODUCT_CODE, so it stays in the returned text.
                if (sValue.IndexOf(Properties.Resources.CURLY_BRACKET_OPEN + "PRODUCT_NO" + Properties.Resources.CURLY_BRACKET_CLOSE) != -1)
                {
                    sValue = sValue.Replace(Properties.Resources.CURLY_BRACKET_OPEN + "PRODUCT_NO" + Properties.Resources.CURLY_BRACKET_CLOSE, Properties.Resources.CURLY_BRACKET_OPEN + "PRODUCT_CODE" + Properties.Resources.CURLY_BRACKET_CLOSE);
                }

                if (sValue.IndexOf(Properties.Resources.CURLY_BRACKET_OPEN + "KEY" + Properties.Resources.CURLY_BRACKET_CLOSE) != -1)
                {
                    // The replacement text is itself a dResStrings entry, stored under the
                    // brace-wrapped LICENCE_KEY name. The indexer throws KeyNotFoundException if
                    // that entry was not loaded. Loaded keys are upper-cased, so the braces and
                    // name must match in that form.
                    sValue = sValue.Replace(Properties.Resources.CURLY_BRACKET_OPEN + "KEY" + Properties.Resources.CURLY_BRACKET_CLOSE, cGlobalSettings.dResStrings[Properties.Resources.CURLY_BRACKET_OPEN + "LICENCE_KEY" + Properties.Resources.CURLY_BRACKET_CLOSE]);
                }

                if (sValue.IndexOf(Properties.Resources.CURLY_BRACKET_OPEN + "WEBSITE_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE) != -1)
                {
                    // Same rule as KEY: the brace-wrapped COMPANY_WEBSITE_LINK entry must be
                    // loaded, or the lookup throws.
                    sValue = sValue.Replace(Properties.Resources.CURLY_BRACKET_OPEN + "WEBSITE_NAME" + Properties.Resources.CURLY_BRACKET_CLOSE, cGlobalSettings.dResStrings[Properties.Resources.CURLY_BRACKET_OPEN + "COMPANY_WEBSITE_LINK" + Properties.Resources.CURLY_BRACKET_CLOSE]);
                }

                return sValue;
            }
            else
            {
                // An unknown key gives an empty string, so callers cannot tell a missing key from
                // a key whose value is empty.
                return "";
            }
        }

        public static void SetPhoneNo()
        {
          
        }
    }
}
