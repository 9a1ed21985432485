namespace DatabaseDictionaryClient
{
    /// <summary>
    /// The splash and About box: the shared DatabaseDictionary.frmFlash showing this program's version.
    /// </summary>
    public class frmFlash : DatabaseDictionary.frmFlash
    {
        public frmFlash()
        {
            Version = Information.ProductVersion;
        }
    }
}
