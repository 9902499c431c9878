namespace QDBSetup.Properties
{
	// The project's resources as the designer reads them. The warning icon is a blank placeholder:
	// a transparent 16x16 image.
	internal class Resources
	{
		internal static System.Drawing.Bitmap warning_16x16
		{
			get { return new System.Drawing.Bitmap(16, 16); }
		}
	}
}
