using System;
using System.IO;
using System.Globalization;
using com.aldaza.cdax;
using com.aldaza.crypto;

namespace ActivationAX
{
	/// <summary>
	/// The product's activation state, kept in an encrypted licence file in the user's
	/// application-data folder.
	/// </summary>
	public static class Activation
	{
		public enum ActivationState { activatedDemo, notActivated, fullVersion };

		public static ActivationState activationState = ActivationState.notActivated;
		/// <summary>
		/// Days of a demo licence, counted from activationDate; 0 for a full licence.
		/// </summary>
		public static int timeLeft = 0;
		public static DateTime activationDate = DateTime.MinValue;
		public static string licenceId = "";
		/// <summary>
		/// The engine's licence text that came with the activation key.
		/// </summary>
		public static string engineLicence = "";

		private const char SEPARATOR = '|';

		public static string licenseFilePath
		{
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MapInXL"), "licence.dat"); }
		}

		/// <summary>
		/// The cipher of this computer: key and IV are taken from its computer code.
		/// </summary>
		private static RijndaelCrypto crypto()
		{
			string code = CdAX.computerCode;
			if (code.Length == 0)
			{
				throw new Exception("no computer code");
			}
			string seed = code;
			while (seed.Length < 32)
			{
				seed += code;
			}
			return new RijndaelCrypto(seed.Substring(0, 32), seed.Substring(seed.Length - 16));
		}

		private static string[] decryptFields(string text, int count)
		{
			string[] fields = crypto().decrypt(text.Trim()).TrimEnd('\0').Split(SEPARATOR);
			if (fields.Length < count)
			{
				throw new Exception("bad field count");
			}
			return fields;
		}

		/// <summary>
		/// Reads a manual activation key: the engine's licence text for this computer, the days
		/// left (0 for a full licence) and the activation date. True only when every field reads
		/// and the engine accepts the licence.
		/// </summary>
		public static bool decryptManualActivationKey(string key)
		{
			try
			{
				string[] fields = decryptFields(key, 3);
				int n = fields.Length;
				string licence = string.Join(SEPARATOR.ToString(), fields, 0, n - 2);
				int days = int.Parse(fields[n - 2], CultureInfo.InvariantCulture);
				DateTime date = DateTime.ParseExact(fields[n - 1], "yyyy-MM-dd", CultureInfo.InvariantCulture);
				if (days < 0 || !CdAX.setLicenceText(licence))
				{
					return false;
				}
				engineLicence = licence;
				timeLeft = days;
				activationDate = date;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Writes the state to the licence file; false when it cannot be written.
		/// </summary>
		public static bool writeLicenseFile()
		{
			try
			{
				string text = string.Join(SEPARATOR.ToString(), new string[] {
					((int)activationState).ToString(), timeLeft.ToString(CultureInfo.InvariantCulture),
					activationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), licenceId, engineLicence });
				Directory.CreateDirectory(Path.GetDirectoryName(licenseFilePath));
				File.WriteAllText(licenseFilePath, crypto().encrypt(text));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the state back from the licence file. A missing or unreadable file, or a demo
		/// whose days have run out, leaves the product not activated.
		/// </summary>
		public static ActivationState readLicenseFile()
		{
			activationState = ActivationState.notActivated;
			try
			{
				string[] fields = decryptFields(File.ReadAllText(licenseFilePath), 5);
				ActivationState state = (ActivationState)int.Parse(fields[0], CultureInfo.InvariantCulture);
				timeLeft = int.Parse(fields[1], CultureInfo.InvariantCulture);
				activationDate = DateTime.ParseExact(fields[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
				licenceId = fields[3];
				engineLicence = string.Join(SEPARATOR.ToString(), fields, 4, fields.Length - 4);
				if (state != ActivationState.activatedDemo || DateTime.Today <= activationDate.AddDays(timeLeft))
				{
					activationState = state;
				}
			}
			catch (Exception)
			{
			}
			return activationState;
		}

		public static string getProductVersion()
		{
			return typeof(Activation).Assembly.GetName().Version.ToString();
		}
	}
}
