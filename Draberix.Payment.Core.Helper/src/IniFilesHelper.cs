using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;

namespace Draberix.Payment.Core.Helper
{

    /// <summary>
    /// The ini files.
    /// </summary>
    public class IniFilesHelper : IIniFilesHelper
    {
        private string _fileName;

        /// <summary>
        /// Section names and keys compare case-insensitively with the invariant culture, so
        /// "[Payment]" and "[PAYMENT]" are the same section and the later one replaces the earlier
        /// one.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _iniDictionary =
                new Dictionary<string, Dictionary<string, string>>(StringComparer.InvariantCultureIgnoreCase);


        /// <summary>
        /// Initializes a new instance of the <see cref="IniFilesHelper"/> class.
        /// </summary>
        public IniFilesHelper()
        {

        }

        #region Inicializar
        /// <summary>
        /// Loads the ini file specified by the file parameter.
        /// </summary>
        /// <param name="file">The file name to be loaded.</param>
        public void LoadIniFile(string file)
        {
            // Loading does not clear the dictionary. A second load merges into the first, and a
            // section that appears in both files is replaced as a whole by the later file's
            // version.
            var fileContents = File.ReadAllText(file);
            _fileName = file;

            var currentDictionary = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            // Lines before the first section header go into a section named by the empty string.
            // GetSections and SaveIniFile skip that section, so such keys are never written back.
            _iniDictionary[""] = currentDictionary;

            // Splitting on "\n" alone and then trimming also strips a trailing "\r", so files with
            // CRLF line endings parse the same as files with LF endings.
            var lines =
                    fileContents.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).
                            Where(t => !String.IsNullOrWhiteSpace(t)).
                            Select(t => t.Trim());


            foreach (var line in lines)
            {
                if (line.StartsWith(";"))
                    continue;

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    currentDictionary = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                    // The section name is the text between the first and last brackets. For
                    // example, "[Main]" gives "Main". The name is not trimmed, so "[ Main ]" keeps
                    // its spaces.
                    _iniDictionary[line.Substring(1, line.LastIndexOf("]", StringComparison.Ordinal) - 1)] =
                            currentDictionary;
                    continue;
                }

                var idx = line.IndexOf("=", StringComparison.Ordinal);

                if (idx == -1)
                {
                    // A line with no "=" is kept as a key with an empty value. On save it is
                    // written back as "key=".
                    currentDictionary[line] = "";
                    continue;
                }

                // The split happens at the first "=", so values may contain "=". For example,
                // "url=a=b" gives key "url" and value "a=b". Neither side is trimmed, so "key = v"
                // stores "key " with the value " v". A duplicate key overwrites the earlier one.
                currentDictionary[line.Substring(0, idx)] = line.Substring(idx + 1);
            }

        }



        #endregion

        //Busca X Sección
        /// <summary>
        /// Finds the section.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <returns>True if the section is found, otherwise it returns false.</returns>
        public bool FindSection(string sectionName)
        {
            // The dictionary's comparer ignores letter case, as everywhere else.
            return _iniDictionary.ContainsKey(sectionName);
        }

        //Busca X Llave
        /// <summary>
        /// Finds the key.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <param name="key">The key.</param>
        /// <returns>True if the key is contained in the section, otherwise it returns false.</returns>
        public bool FindKey(string sectionName, string key)
        {

            // A missing section gives false. Keys, like sections, ignore letter case.
            return _iniDictionary.TryGetValue(sectionName, out var section) && section.ContainsKey(key);

        }

        //Agrega Sección
        /// <summary>
        /// Adds the section.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <returns>True if the section was successfully added, otherwise it returns false.</returns>
        public bool AddSection(string sectionName)
        {
            var newSection = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            // An existing section with the same name is replaced by an empty one, and its keys are
            // lost. The method always returns true.
            _iniDictionary[sectionName] = newSection;


            return true;
        }

        //Agrega Llave
        /// <summary>
        /// Adds the key.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <param name="key">The key name.</param>
        /// <param name="value">The key value.</param>
        /// <returns>True if the key was successfully added, otherwise it returns false.</returns>
        public bool AddKeys(string sectionName, string key, string value)
        {
            var status = false;

            _iniDictionary.TryGetValue(sectionName, out var currentSection);
            // Keys are only added to existing sections. The method returns false when the section
            // is missing, and an existing key is overwritten.
            if (currentSection != null)
            {
                currentSection[key] = value;
                status = true;
            }
            return status;
        }

        //Eliminar Llave
        /// <summary>
        /// Deletes the key.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <param name="key">The key.</param>
        /// <returns>True if the key was deleted, otherwise it returns false.</returns>
        public bool DeleteKey(string sectionName, string key)
        {
            var status = false;

            if (FindKey(sectionName, key))
            {
                _iniDictionary[sectionName].Remove(key);

                status = true;
            }

            return status;
        }

        //Eliminar Seccion
        /// <summary>
        /// Deletes the section.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <returns>True if the section was deleted, otherwise it returns false.</returns>
        public bool DeleteSection(string sectionName)
        {
            var status = false;
            if (FindSection(sectionName))
            {
                _iniDictionary.Remove(sectionName);
                status = true;
            }

            return status;
        }

        //Establecer X Valor
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <param name="key">The key name.</param>
        /// <param name="newValue">The new value.</param>
        /// <returns>True if the value was set, otherwise it returns false.</returns>
        public bool SetValue(string sectionName, string key, string newValue)
        {
            var status = false;
            try
            {
                // A missing section throws here and is reported as false. A missing key is
                // created, not rejected.
                _iniDictionary[sectionName][key] = newValue;
                status = true;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        //Obtener Valor
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The key value.</returns>
        public string GetValue(string key)
        {
            return GetValue(key, "", "");
        }
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="section">The section name.</param>
        /// <returns>The key value.</returns>
        public string GetValue(string key, string section)
        {
            return GetValue(key, section, "");
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="section">The section name.</param>
        /// <param name="default">The default value, used when the section or the key does not exist.</param>
        /// <returns>The key value, otherwise returns its default value.</returns>
        public string GetValue(string key, string section, string @default)
        {
            // The empty section is used when no section is given, so GetValue(key) only reads keys
            // that come before the first header.
            if (!_iniDictionary.ContainsKey(section))
                return @default;

            if (!_iniDictionary[section].ContainsKey(key))
                return @default;

            return _iniDictionary[section][key];
        }

        /// <summary>
        /// Gets the keys from an INI file.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <returns>array of all keys from an INI file.</returns>
        public string[] GetKeys(string section)
        {
            if (!_iniDictionary.ContainsKey(section))
                return Array.Empty<string>();

            return _iniDictionary[section].Keys.ToArray();
        }

        /// <summary>
        /// Gets all the sections of an INI file.
        /// </summary>
        /// <returns>array of all the sections of an INI file.</returns>
        public string[] GetSections()
        {
            return _iniDictionary.Keys.Where(t => t != "").ToArray();
        }


        //Guardar a archivo
        /// <summary>
        /// Save the file
        /// </summary>
        /// <returns>True if the file was saved, otherwise it returns false.</returns>
        public bool SaveIniFile()
        {
            var status = false;
            var stringBuilder = new StringBuilder();

            try
            {
                // The output has one header per section, then "key=value" lines, then a blank
                // line. Comments are not written back, so saving drops them.
                foreach (var section in _iniDictionary.Keys.Where(section => section != ""))
                {
                    stringBuilder.Append("[" + section + "]\n");

                    foreach (var keyValue in _iniDictionary[section])
                        stringBuilder.Append(keyValue.Key + "=" + keyValue.Value + "\n");

                    stringBuilder.Append("\n");
                }

                // This writes to the path given to the last LoadIniFile call. If no file was ever
                // loaded, the path is null, the write throws, and the method returns false.
                File.WriteAllText(_fileName, stringBuilder.ToString());

                status = true;
            }
            catch
            {
                stringBuilder.Clear();
            }

            return status;
        }
    }

}
