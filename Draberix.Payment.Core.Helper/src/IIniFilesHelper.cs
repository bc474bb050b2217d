/*
 * Declares the operations for INI-style data: load a file, look up or change its sections and
 * keys, then write it back.
 */
namespace Draberix.Payment.Core.Helper
{
    public interface IIniFilesHelper
    {
        void LoadIniFile(string file);
        string GetValue(string key);
        string GetValue(string key, string section);
        string GetValue(string key, string section, string @default);
        string[] GetKeys(string section);
        string[] GetSections();
        bool FindSection(string sectionName);
        bool FindKey(string sectionName, string key);
        bool AddSection(string sectionName);
        bool AddKeys(string sectionName, string key, string value);
        bool DeleteKey(string sectionName, string key);
        bool DeleteSection(string sectionName);
        bool SetValue(string sectionName, string key, string newValue);
        /// <summary>
        /// Takes no path, so the save target must come from state the implementer already holds,
        /// such as the file given to LoadIniFile.
        /// </summary>
        bool SaveIniFile();
    }
}
