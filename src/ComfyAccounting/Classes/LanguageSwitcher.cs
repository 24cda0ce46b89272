namespace ComfyAccounting.Classes
{
    /// <summary>
    /// Gives the resource base name of the language setting's texts. English is the only language.
    /// </summary>
    class LanguageSwitcher
    {
        public string getLanguagePath(string language)
        {
            return "ComfyAccounting.Languages.LangStrEn";
        }
    }
}
