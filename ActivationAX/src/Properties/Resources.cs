/*
 * Serves the activation dialog's images from this assembly's embedded resources through one
 * ResourceManager, created on first use and then reused.
 */
namespace ActivationAX.Properties
{
	/// <summary>
	/// The images of the activation dialog.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("ActivationAX.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap VisuelFenetreResume2
		{
			// GetObject gives null for a name it lacks, and the cast passes that null on.
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VisuelFenetreResume2"); }
		}
	}
}
