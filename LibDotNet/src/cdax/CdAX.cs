/*
 * Wraps the CARTO*DAX ActiveX component so .NET callers can read and write tagged values inside
 * named modules. The static members handle licensing. computerCode queries a short-lived
 * component. setLicenceText and setLicenceReg activate the component and leave the static
 * _licenceAX non-null, and the constructor and every instance method require that, so activation
 * must come before any CdAX is built. Each instance method opens a module, selects a tag, moves
 * between child levels with down, index and up, reads or writes values, and closes the module only
 * if every step succeeded. The component signals success with a nonzero error code (exactly 1 in
 * the nested-if methods), and each bool method returns true for that outcome, while its local ret
 * holds the inverse throughout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Microsoft.Win32;
using System.Threading;
using System.Globalization;
using com.aldaza.data;

namespace com.aldaza.cdax
{
	//----------------------------------------------------------------//
	//                                                                //
	//                      CDAX class                                //
	//                                                                //
	//----------------------------------------------------------------//
	// the CARTO*DAX ActiveX class 
	public class CdAX
	{
		// ActiveX member //
		//-------------//
		private static cdaxLib.cdxClass _licenceAX = null;
		/// <summary>
		/// Per-instance component used for all module access, separate from the static licensing
		/// object.
		/// </summary>
		private cdaxLib.cdxClass _cdax;
		public cdaxLib.cdxClass cdax { get { return _cdax; } }
		/// <summary>
		/// Only stored and returned here, apart from being set by setParamPath after a successful
		/// cd_setparam call.
		/// </summary>
		private static string _symbolURI = "";
		/// <summary>
		/// Cached after the first successful query, so later reads of computerCode return it
		/// without touching the component.
		/// </summary>
		private static string _computerCode = "";

		// return the computer code //
		//--------------------------//
		public static string computerCode {
			get {
				// The component is queried only while not activated and nothing is cached yet;
				// once _licenceAX is held, an empty cache stays empty.
				if (_licenceAX == null && _computerCode.Length == 0)
				{
					_licenceAX = new cdaxLib.cdxClass();
					_licenceAX.cd_getlicence(ref _computerCode);
					//The computercode is not a real computer code, it's an error message
					if (_computerCode.Contains("COMPUTER CODE"))
					{
						//First we get the computer code from the error message
						string[] s = _computerCode.Split('\n');
						// s[1] needs the message to have at least two lines, or an
						// IndexOutOfRangeException is thrown. For a second line "Code: XY12.",
						// LastIndexOf(':') + 2 skips the colon and the following character, giving
						// "XY12.", and the next step trims the last character to get "XY12".
						_computerCode = s[1].Substring(s[1].LastIndexOf(':') + 2);
						//We have to remove the .
						_computerCode = _computerCode.Substring(0, _computerCode.Length - 1);
					}
					// The temporary component is dropped so the getter does not leave the class
					// looking activated.
					_licenceAX = null;
				}
				return _computerCode;
			}
		}
		// return or sert the path of the symbols //
		//----------------------------------------//
		public static string symbolURI {
			get { return _symbolURI; }
			set { _symbolURI = value; }
		}

		// activate the ActiveX //
		//----------------------//
		public static bool setLicenceText(string licenceKey)
		{
			short error = 0;
			bool ret = true;
			// When already activated this does nothing and returns false, because ret stays true.
			if (_licenceAX == null)
			{
				// Read before _licenceAX is assigned, because the getter only queries the
				// component while _licenceAX is null.
				string code = computerCode;
				_licenceAX = new cdaxLib.cdxClass();
				_licenceAX.cd_setlicence(licenceKey, ref error);
				ret = (error == 0);
				// A zero code means activation did not take, so the object is dropped and later
				// calls still see the class as not activated.
				if (ret) { _licenceAX = null; }
			}
			// Returns true only when the component reported a nonzero code, which is also when
			// _licenceAX stays set.
			return !ret;
		}
		// activate the ActiveX //
		//----------------------//
		public static bool setLicenceReg(string RegPath, string RegKey)
		{
			short error = 0;
			bool ret = true;
			string licenceKey = "";
			if (_licenceAX == null)
			{
				// get the value of the licence in the registry //
				try {
					// The subkey is opened read-only under HKEY_CURRENT_USER, and a missing subkey
					// raises the exception below instead of returning false.
					Microsoft.Win32.RegistryKey RegKeyParent = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegPath, Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
					if (RegKeyParent != null) {
						licenceKey = (string)RegKeyParent.GetValue(RegKey);
						RegKeyParent.Close();
					} else {
						throw (new Exception("Registry read error : can't find " + RegPath));
					}

				}
				catch (Exception e) { throw e; }
				// An empty registry value skips activation, so the method returns false without
				// creating a component.
				if (licenceKey.Length > 0) {
					string code = computerCode;
					_licenceAX = new cdaxLib.cdxClass();
					_licenceAX.cd_setlicence(licenceKey, ref error);
					ret = (error == 0);
				    // As in setLicenceText, _licenceAX stays set only on a nonzero code, and that
				    // outcome is what makes the method return true.
				    if (ret) { _licenceAX = null; }
				}
			}
			return !ret;
		}
		// set the param path value //
		//--------------------------//
		public static bool setParamPath(string path)
		{
			// This acts only once activated, and otherwise returns false. On success the symbol
			// folder becomes path plus its symbols folder, ending with a separator. On failure
			// symbolURI keeps its previous value.
			short error = 0;
			bool ret = true;
			if (_licenceAX != null) {
				_licenceAX.cd_setparam(path, ref error);
				ret = (error == 0);
				if (!ret) {
					// With DirectorySeparatorChar '\\', a path of "params" becomes
					// "params\\symbols\\".
					_symbolURI = System.IO.Path.Combine(path, "symbols") + System.IO.Path.DirectorySeparatorChar;
				}
			}
			return !ret;
		}
		// constructor //
		//-------------//
		public CdAX()
		{
			// Throws unless setLicenceText or setLicenceReg has left _licenceAX set; each instance
			// then gets its own component.
			if (_licenceAX != null) {
				_cdax = new cdaxLib.cdxClass();
			} else { throw (new System.Exception("ActiveX not activated")); }
		}

		// set the value of the tag term of the module modName //
		//-----------------------------------------------------//
		public bool setValue(string modName, string tag, string value)
		{
			bool ret = true;
			short error = 0;
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				// Unlike the list and color methods, which continue on any nonzero code, this
				// chain continues only when the code is exactly 1.
				if (error == 1) {
					_cdax.cd_tag(tag, ref error);
					if (error == 1) {
						_cdax.cd_setvalue(value, ref error);
						if (error == 1) {
							// The module is closed only after the value was written; on any
							// earlier failure this method does not close it.
							_cdax.cd_close();
							ret = false;
						}
					}
				}
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// get the value of the tag term of the module modName //
		//-----------------------------------------------------//
		public bool getValue(string modName, string tag, out string value)
		{
			bool ret = true;
			short error = 0;
			// Starts empty so the out parameter is assigned even when the module cannot be opened.
			value = "";
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				if (error == 1) {
					_cdax.cd_tag(tag, ref error);
					if (error == 1) {
						_cdax.cd_getvalue(ref value, ref error);
						if (error == 1) {
							_cdax.cd_close();
							ret = false;
						}
					}
				}
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// get the value of the tag term of the module modName as a List<string> //
		//-----------------------------------------------------//
		public bool getStringList(string modName, string tag, out List<string> strings)
		{
			bool ret = true;
			short error = 0;
			int i;
			int strNb = 0;
			string tmpStr = "";
			strings = new List<string>();
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				// ret is true for a zero code, so each following step runs only while every
				// earlier call reported nonzero.
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag(tag, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_getcount(ref strNb, ref error); ret = (error == 0); }
				// cd_down moves into the tag's children, so the later cd_index calls select list
				// items rather than tags.
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				// Items are 1-based: a count of 3 reads indices 1, 2 and 3. A count of 0 skips the
				// loop, closes the module and returns true with an empty list.
				for (i = 1; (i <= strNb) && (!ret); i++)
				{
					_cdax.cd_index(i, ref error);
					ret = (error == 0);
					if (!ret) { _cdax.cd_getvalue(ref tmpStr, ref error); ret = (error == 0); }
					// On a failed item the loop stops, and strings keeps the items read before it.
					if (!ret) { strings.Add(tmpStr); }
				}
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// set the value of the tag term of the module modName from a List<string> //
		//-----------------------------------------------------//
		public bool setStringList(string modName, string tag, List<string> strings)
		{
			bool ret = true;
			short error = 0;
			int i;
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag(tag, ref error); ret = (error == 0); }
				// The item count is set before descending, so the tag holds exactly strings.Count
				// children for the loop to fill.
				if (!ret) { _cdax.cd_setcount(strings.Count, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				for (i = 1; (i <= strings.Count) && (!ret); i++)
				{
					_cdax.cd_index(i, ref error);
					ret = (error == 0);
					// Index i holds strings[i - 1], so the first string goes to item 1.
					if (!ret) { _cdax.cd_setvalue(strings[i - 1], ref error); ret = (error == 0); }
				}
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// get the color of the tag term of the module modName as a Color //
		//-----------------------------------------------------//
		public bool getColor(string modName, string tag, out Color color)
		{
			bool ret = true;
			short error = 0;
			// Black is returned when any step fails.
			color = Color.Black;
			int r = 0, g = 0, b = 0;
			string str = "";
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag(tag, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				// The second cd_down reaches the level whose first value is parsed as red;
				// green255 and blue255 are then selected by tag at that same level.
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_getvalue(ref str, ref error); ret = (error == 0); }
				if (!ret)
				{
					// A value int.Parse cannot read stops the chain like a component error.
					try { r = int.Parse(str); }
					catch (Exception) { ret = true; }
				}
				if (!ret) { _cdax.cd_tag("green255", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_getvalue(ref str, ref error); ret = (error == 0); }
				if (!ret)
				{
					try { g = int.Parse(str); }
					catch (Exception) { ret = true; }
				}
				if (!ret) { _cdax.cd_tag("blue255", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_getvalue(ref str, ref error); ret = (error == 0); }
				if (!ret)
				{
					try { b = int.Parse(str); }
					catch (Exception) { ret = true; }
				}
				// Color.FromArgb throws ArgumentException if a parsed channel lies outside 0 to
				// 255.
				if (!ret) { color = Color.FromArgb(r, g, b); }
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// set the color of the tag term of the module modName //
		//-----------------------------------------------------//
		public bool setColor(string modName, string tag, Color color)
		{
			bool ret = true;
			short error = 0;
			StringBuilder s = new StringBuilder("RGB#");
			s.AppendFormat("{0:x2}", color.R);
			s.AppendFormat("{0:x2}", color.G);
			// Each channel is two lowercase hex digits, so R=255, G=128, B=0 gives "RGB#ff8000".
			s.AppendFormat("{0:x2}", color.B);
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag(tag, ref error); ret = (error == 0); }
				// Only one cd_down is made before writing, whereas getColor descends twice and
				// reads three separate numbers.
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_setvalue(s.ToString(), ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// set the colores of the tag palette.fillist of the module modName //
		//------------------------------------------------------------------//
		public bool setPalColors(string modName, List<Color> colors, bool isAutoPal)
		{
			bool ret = true;
			short error = 0;
			StringBuilder s = null;
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				ret = (error == 0);
				// The results of these two calls are not assigned to ret, so a failure here does
				// not stop the chain, and cd_tag below overwrites error.
				if (!ret) { _cdax.cd_tag("auto_palette", ref error); _cdax.cd_setvalue((isAutoPal ? "T" : "F"), ref error); }
				if (!ret) { _cdax.cd_tag("fill_list", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_setcount(colors.Count, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				// For two colors, items 1 and 2 each receive their "RGB#rrggbb" string.
				for (int i = 1; (i <= colors.Count) && (!ret); i++)
				{
					s = new StringBuilder("RGB#");
					s.AppendFormat("{0:x2}", colors[i - 1].R);
					s.AppendFormat("{0:x2}", colors[i - 1].G);
					s.AppendFormat("{0:x2}", colors[i - 1].B);
					_cdax.cd_index(i, ref error);
					ret = (error == 0);
					if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
					if (!ret) { _cdax.cd_setvalue(s.ToString(), ref error); ret = (error == 0); }
					// Climbing back to the list level lets the next cd_index select the next item
					// rather than a child of this one.
					if (!ret) { _cdax.cd_up(ref error); ret = (error == 0); }
				}
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}

		// get the colors of the tag palette.fillist of the module modName //
		//-----------------------------------------------------------------//
		public bool getPalColors(string modName, out List<Color> colors, out bool isAutoPal)
		{
			bool ret = true;
			short error = 0;
			int nbClass = 1;
			string str = "";
			int r = 0, g = 0, b = 0;
			colors = new List<Color>();
			isAutoPal = false;
			if (_licenceAX != null) {
				_cdax.cd_open(modName, ref error);
				ret = (error == 0);
				// As in setPalColors, errors here do not update ret. If cd_getvalue fails, str may
				// still be empty, and isAutoPal then becomes false.
				if (!ret) { _cdax.cd_tag("auto_palette", ref error); _cdax.cd_getvalue(ref str, ref error); }
				if (!ret) { isAutoPal = (str == "T" ? true : false); }
				if (!ret) { _cdax.cd_tag("fill_list", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_getcount(ref nbClass, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				// Each item is read by descending two levels, reading red, then green255 and
				// blue255 by tag, and climbing two levels before the next index.
				for (int i = 1; (i <= nbClass) && (!ret); i++)
				{
					_cdax.cd_index(i, ref error);
					ret = (error == 0);
					if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
					if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
					if (!ret) { _cdax.cd_getvalue(ref str, ref error); ret = (error == 0); }
					if (!ret)
					{
						try { r = int.Parse(str); }
						catch (Exception) { ret = true; }
					}
					if (!ret) { _cdax.cd_tag("green255", ref error); ret = (error == 0); }
					if (!ret) { _cdax.cd_getvalue(ref str, ref error); ret = (error == 0); }
					if (!ret)
					{
						try { g = int.Parse(str); }
						catch (Exception) { ret = true; }
					}
					if (!ret) { _cdax.cd_tag("blue255", ref error); ret = (error == 0); }
					if (!ret) { _cdax.cd_getvalue(ref str, ref error); ret = (error == 0); }
					if (!ret)
					{
						try { b = int.Parse(str); }
						catch (Exception) { ret = true; }
					}
					// Only the error from the second cd_up decides whether the loop continues.
					if (!ret) { colors.Add(Color.FromArgb(r, g, b)); _cdax.cd_up(ref error); _cdax.cd_up(ref error); ret = (error == 0); }
				}
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// get the thresholds of the tag palette.thrlist of the module quantiModName //
		//---------------------------------------------------------------------------//
		public bool getThresholds(string quantiModName, string tag, out List<double> thresholds)
		{
			bool ret = true;
			short error = 0;
			int nbClass = 0;
			string str = "";
			double th = 0;
			thresholds = new List<double>();
			if (_licenceAX != null) {
				_cdax.cd_open(quantiModName, ref error);
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag(tag, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_getcount(ref nbClass, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				if (!ret)
				{
					// Indices 2 to nbClass - 1 are read, skipping the first and last items. A
					// count of 5 yields 3 thresholds from items 2, 3 and 4, and a count of 2 or
					// less yields none.
					for (int i = 2; (i < nbClass) && (!ret); i++)
					{
						_cdax.cd_index(i, ref error);
						ret = (error == 0);
						if (!ret) { _cdax.cd_getvalue(ref str, ref error); ret = (error == 0); }
						if (!ret)
						{
							// Double.Parse uses the current thread culture here, so the decimal
							// separator the component writes must match it, unlike getBounds which
							// switches culture.
							try { th = Double.Parse(str); thresholds.Add(th); }
							catch (Exception) { ret = true; }
						}
					}
				}
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}

		// set the thresholds of the tag palette.thrlist of the module quantiModName //
		//---------------------------------------------------------------------------//
		public bool setThresholds(string quantiModName, string tag, List<double> thresholds)
		{
			bool ret = true;
			short error = 0;
			if (_licenceAX != null) {
				_cdax.cd_open(quantiModName, ref error);
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag(tag, ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_down(ref error); ret = (error == 0); }
				if (!ret)
				{
					// thresholds[j] goes to index j + 2, matching the range getThresholds reads.
					// Three values fill items 2, 3 and 4. No count is set, so the list keeps its
					// existing length.
					for (int i = 2 , j = 0; (i < (thresholds.Count + 2)) && (!ret); i++, j++)
					{
						_cdax.cd_index(i, ref error);
						ret = (error == 0);
						// ToString formats with the current culture, so values round-trip through
						// getThresholds only under the same culture.
						if (!ret) { _cdax.cd_setvalue(thresholds[j].ToString(), ref error); ret = (error == 0); }
					}
				}
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}

		// set the value of the tag .prj_is_auto_strings of the bar module barChartmodName //
		//----------------------------------------------------------------------------------//
		public bool reinforceBarChart(string barChartmodName)
		{
			bool ret = true;
			short error = 0;
			if (_licenceAX != null) {
				_cdax.cd_open(barChartmodName, ref error);
				ret = (error == 0);
				// Sets prj_is_auto_strings to "F" with the usual open, tag, set, close chain;
				// reinforcePies and reinforceSectors do the same on their modules.
				if (!ret) { _cdax.cd_tag("prj_is_auto_strings", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_setvalue("F", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// set the value of the tag .prj_is_auto_strings of the piesmod piesModName //
		//--------------------------------------------------------------------------//
		public bool reinforcePies(string piesModName)
		{
			bool ret = true;
			short error = 0;
			if (_licenceAX != null ) {
				_cdax.cd_open(piesModName, ref error);
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag("prj_is_auto_strings", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_setvalue("F", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// set the value of the tag .prj_is_auto_strings of the mod sectorsModName //
		//-------------------------------------------------------------------------//
		public bool reinforceSectors(string sectorsModName)
		{
			bool ret = true;
			short error = 0;
			if (_licenceAX != null) {
				_cdax.cd_open(sectorsModName, ref error);
				ret = (error == 0);
				if (!ret) { _cdax.cd_tag("prj_is_auto_strings", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_setvalue("F", ref error); ret = (error == 0); }
				if (!ret) { _cdax.cd_close(); }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// set the values of the tags .auto_name, .in_database and .absolute of the map module mapModName //
		//-------------------------------------------------------------------------------------------------//
		public bool reinforceMap(string mapModName)
		{
			bool ret = true;
			short error = 0;
			if (_licenceAX != null) {
                _cdax.cd_open(mapModName, ref error);
                // Each tag is selected at the module's top level right after the previous write,
                // and each step requires a code of exactly 1.
                if (error == 1)
                {
                    _cdax.cd_tag("auto_name", ref error);
                    if (error == 1)
                    {
                        _cdax.cd_setvalue("F", ref error);
                        if (error == 1)
                        {
                            _cdax.cd_tag("in_database", ref error);
                            if (error == 1)
                            {
                                _cdax.cd_setvalue("F", ref error);
                                if (error == 1)
                                {
                                    _cdax.cd_tag("absolute", ref error);
                                    if (error == 1)
                                    {
                                        _cdax.cd_setvalue("T", ref error);                                    
                                        if (error == 1)
                                        {
                                            // The module is closed only after all three writes
                                            // have succeeded.
                                            _cdax.cd_close();
                                            ret = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// set the values of the tags .auto_name, .linked_to_file .linked_to_xls .linked_to_4d .absolute .column_nb of the data module dataModName //
		//--------------------------------------------------------------------------------------------------------------------------------------//
		public bool reinforceData(string dataModName)
		{
			bool ret = true;
			short error = 0;
			if (_licenceAX != null) {
				_cdax.cd_open(dataModName, ref error);
				if (error == 1) {
					_cdax.cd_tag("auto_name", ref error);
					if (error == 1) {
						_cdax.cd_setvalue("F", ref error);
						if (error == 1) {
							_cdax.cd_tag("linked_to_file", ref error);
							if (error == 1) {
								_cdax.cd_setvalue("T", ref error);
								if (error == 1) {
									_cdax.cd_tag("linked_to_xls", ref error);
									if (error == 1) {
										_cdax.cd_setvalue("F", ref error);
										if (error == 1) {
											_cdax.cd_tag("linked_to_4d", ref error);
											if (error == 1) {
												_cdax.cd_setvalue("F", ref error);
												if (error == 1)
												{
													// linked_to_odbc is also set to "F", after the file,
													// xls and 4d links.
													_cdax.cd_tag("linked_to_odbc", ref error);
													if (error == 1) {
														_cdax.cd_setvalue("F", ref error);
														if (error == 1) {
															_cdax.cd_tag("absolute", ref error);
															if (error == 1) {
																_cdax.cd_setvalue("T", ref error);
																if (error == 1) {
																	_cdax.cd_tag("column_nb", ref error);
																	if (error == 1) {
																		// The column number is written as the text "1".
																		_cdax.cd_setvalue("1", ref error);
																		if (error == 1) {
																			_cdax.cd_close();
																			ret = false;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}
		// get the geographical bounds of the module modName //
		//---------------------------------------------------//
		public bool getBounds(string modName, out RectangleD bounds)
		{
			bool ret = true;
			short error = 0;
			string str = "";
			bounds = new RectangleD(0, 0, 0, 0);
			if (_licenceAX != null) {
				// The culture is switched to en-GB so double.Parse expects '.' as the decimal
				// separator, and the finally block restores the caller's culture.
				CultureInfo currentThreadCulture = Thread.CurrentThread.CurrentCulture;
				CultureInfo englishCulture = CultureInfo.GetCultureInfo("en-GB");
				Thread.CurrentThread.CurrentCulture = englishCulture;
				try {
					_cdax.cd_open(modName, ref error);
					if (error == 1) {
						_cdax.cd_tag("map_bounds", ref error);
						if (error == 1) {
							// Two cd_down calls enter the first child of map_bounds and then its
							// first value, read as left; y_val at that level gives bottom.
							_cdax.cd_down(ref error);
							if (error == 1) {
								_cdax.cd_down(ref error);
								if (error == 1) {
									_cdax.cd_getvalue(ref str, ref error);
									if (error == 1) {
										bounds.left = double.Parse(str);
										_cdax.cd_tag("y_val", ref error);
										if (error == 1) {
											_cdax.cd_getvalue(ref str, ref error);
											if (error == 1) {
												bounds.bottom = double.Parse(str);
												// Climbing one level returns to the children of
												// map_bounds so top_right can be selected, and one
												// cd_down then reaches its values.
												_cdax.cd_up(ref error);
												if (error == 1) {
													_cdax.cd_tag("top_right", ref error);
													if (error == 1) {
														_cdax.cd_down(ref error);
														if (error == 1) {
															_cdax.cd_getvalue(ref str, ref error);
															if (error == 1) {
																bounds.right = double.Parse(str);
																_cdax.cd_tag("y_val", ref error);
																if (error == 1) {
																	_cdax.cd_getvalue(ref str, ref error);
																	if (error == 1) {
																		bounds.top = double.Parse(str);
																		// All four edges must be read before the method
																		// reports success and closes the module; otherwise
																		// bounds keeps any edges already parsed and the rest
																		// stay 0.
																		ret = false;
																		_cdax.cd_close();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				catch (System.Exception e) { throw e; }
				finally { Thread.CurrentThread.CurrentCulture = currentThreadCulture; }
			} else { throw (new System.Exception("ActiveX not activated")); }
			return !ret;
		}

    }	// CDAX class
}	// namespace com.aldaza
