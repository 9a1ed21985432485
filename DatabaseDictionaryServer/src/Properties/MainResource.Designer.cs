namespace DatabaseDictionaryServer.Properties
{
	/// <summary>
	/// Strongly typed access to MainResource.resx: the main window's background and the texts
	/// that Information reads by key.
	/// </summary>
	internal class MainResource
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal MainResource()
		{
		}

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("DatabaseDictionaryServer.Properties.MainResource", typeof(MainResource).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap bg
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bg")));
			}
		}
	}
}
