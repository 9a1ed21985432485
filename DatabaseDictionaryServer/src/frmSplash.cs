namespace DatabaseDictionaryServer
{
	/// <summary>
	/// The startup splash and About box: the shared DatabaseDictionary.frmFlash showing this
	/// program's version.
	/// </summary>
	public class frmSplash : DatabaseDictionary.frmFlash
	{
		public frmSplash()
		{
			Version = Information.Product_Version;
		}
	}
}
