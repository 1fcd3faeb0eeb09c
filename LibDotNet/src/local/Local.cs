/*
 * Keeps one shared table of localized strings for the current interface language, fills it through
 * insert and from an XML file, and rewrites Windows Forms texts whose value starts with uid_.
 * initLocal must run first: it stores the base path, creates langList and assigns curLang. The
 * curLang setter replaces the shared Hashtable, calls the language's curLangInit and then reads
 * lang\local<code>.xml through readLocalXml. setLanguage finds a Language in langList by its code
 * and goes through the same setter, so every language switch rebuilds the table from nothing.
 * getLocal and the localize methods only read the table and fall back to the uid itself when a key
 * is absent. insert keeps the first value stored for each key, so a later insert or file entry for
 * the same key is dropped.
 */
namespace com.aldaza.local
{
	using System;
	using System.Collections;
	using System.Xml;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// Classe gérant le stockage, la recherche et la suppression de couple identifiant/texte.
	/// </summary>
	public static class Local {
	/// Enregistrement pour la langue courante de l'IHM.
	private static Hashtable _locals = null;
	/// Langue courante de l'IHM.
	private static Language _curLang = null;
	/// <summary>
	/// Only this setter creates _locals. Until it has run once, insert stores nothing, getLocal
	/// returns every uid unchanged and localizeLabels returns 0; initLocal runs it for English.
	/// </summary>
	public static Language curLang {
		// Returns the Language last assigned through the setter; it stays null until initLocal or
		// a direct assignment has run.
		get {
			return _curLang;
		}
		// The order of these steps matters: the new table must exist before curLangInit and
		// readLocalXml call insert, and because insert keeps the first value per uid, whatever
		// curLangInit stores wins over the same uid read from the file afterwards.
		set {
			// Assigning null stores it here, and the call to curLangInit two lines below then
			// throws NullReferenceException, leaving _curLang null and _locals a new empty table.
			_curLang = value;
			// A new table rather than a cleared one drops every entry of the previous language, so
			// after a switch no uid falls back to another language; 2000 only presizes the
			// Hashtable and does not cap how many entries insert can add.
			_locals = new Hashtable(2000);
			// Runs before the file is read, so its entries take precedence over file entries with
			// the same uid.
			_curLang.curLangInit();
			// The boolean result is ignored, so a missing or rejected file still leaves this
			// language active with only the entries stored so far; the code becomes the file
			// suffix, for example code "en" reads lang\localen.xml under _langPath.
			readLocalXml(_curLang.code);
		}
	}
	/// Liste des langues.
	public static System.Collections.Hashtable langList = null;
	/// Chemin par défaut pour enregistrer les fichiers.
	private static string _langPath = "";

	/// <summary>
	/// Initialisation des enregistrements avec l'anglais par défaut.
	/// </summary>
	/// <param name="langPath">
	/// Chemin de base pour le répertoire "lang". Peut être en relatif ou en absolu, avec ou sans
	/// le caractère \ à la fin. Par exemple : "local". Si la chaîne est vide, le répertoire "lang" est
	/// pris comme étant le répertoire courant.
	/// </param>
	public static void initLocal(string langPath) {
		// The null test makes initLocal act only once: a later call, even with another path,
		// changes nothing and keeps the first langList and _langPath.
		if (langList == null) {
			// _langPath has to be set before curLang is assigned two lines below, because the
			// setter reads the XML file under this path at once.
			_langPath = langPath;
			// langList starts empty here; setLanguage can only select a language present in it
			// when setLanguage runs.
			langList = new Hashtable();
			// Through the property, so the English table is built and its file read here.
			curLang = new Language("English", "en", initLocalEN);
			// The French and Chinese Language objects are built with their insert methods, but the
			// results are not stored in a variable here and neither becomes curLang, so their
			// tables are only built when a later assignment such as setLanguage("fr") selects
			// them.
			new Language("Français", "fr", initLocalFR);
			// Same pattern as the French line: the Chinese table is only filled when that language
			// is selected.
			new Language("汉语", "cn", initLocalCN);
		}
	}

	/// <summary>
	/// Modifie la langue de l'interface.
	/// </summary>
	/// <param name="code">
	/// Code ISO 639-1 du langage. Si la langue n'a pas été préalablement ajoutée, cette fonction va échouer.
	/// </param>
	/// <returns>
	/// Vrai si le code de langage est reconnu.
	/// </returns>
	public static bool setLanguage(string code) {
		// out_ok records whether a match was found; bcl1_lang is only used when it is true, so its
		// value after an unsuccessful loop does not matter.
		bool out_ok = false;
		Language bcl1_lang = null;
		// langList must not be null here, so initLocal has to run first, otherwise the foreach
		// throws NullReferenceException; only the Language values are examined, never the keys of
		// langList.
		foreach(DictionaryEntry bcl1_de in langList) {
			// The cast assumes every value in langList is a Language; any other value makes it
			// throw InvalidCastException.
			bcl1_lang = (Language)bcl1_de.Value;
			// The == comparison is ordinal and case-sensitive, so "FR" does not match "fr"; if two
			// entries share a code, the first one met in the Hashtable's enumeration order, which
			// is not defined, is chosen.
			if (bcl1_lang.code == code) {
				out_ok = true;
				// Stopping here keeps bcl1_lang pointing at the matching entry.
				break;
			}
		}
		// Even the language already active goes through the setter again, which rebuilds the table
		// and rereads its XML file.
		if (out_ok) {
			curLang = bcl1_lang;
		}
		// False leaves curLang and the table exactly as they were.
		return out_ok;
	}

	/// <summary>
	/// Lecture du fichier xml dans le sous-répertoire "lang" du chemin de base.
	/// </summary>
	/// <param name="suffixLang">
	/// Code de la langue ajouté au nom du fichier, par exemple "fr" pour le français.
	/// </param>
	/// <returns>
	/// Vrai en cas de lecture correcte du fichier xml.
	/// </returns>
	private static bool readLocalXml(string suffixLang) {
		// out_ok turns true on any problem, a rejected node or an exception, and the method
		// returns its negation, so inside this method true means stop reading.
		bool out_ok = false;
		XmlTextReader _fichier = null;
		// Built in two parts so that an empty _langPath adds no leading separator.
		StringBuilder bcl1_path = new StringBuilder();
		string dep_version = "";
		string dep_encoding = "";
		string xml_language = "";
		// uid holds the uid of the last LOCAL element seen and stays set for every following text
		// node until the next LOCAL element replaces it.
		string uid = "";
		string val = "";

		try {
			// Worked path: _langPath "local" with suffix "fr" gives local\lang\localfr.xml; an
			// empty _langPath gives lang\localfr.xml, resolved against the current directory.
			if (_langPath.Length > 0) {
				bcl1_path.AppendFormat("{0}\\", _langPath);
			}
			bcl1_path.AppendFormat("lang\\local{0}.xml", suffixLang);
			// Whether a missing file or directory is reported by this constructor or by the first
			// Read, the exception reaches the catch below and becomes a false result.
			_fichier = new XmlTextReader(bcl1_path.ToString());
			// With XmlResolver set to null, external resources referenced by the file, such as a
			// DTD, are not fetched.
			_fichier.XmlResolver = null;
			// The loop ends at the end of the document or as soon as out_ok turns true; entries
			// inserted before a rejection stay in the table, so a file that fails halfway still
			// contributes its first part.
			while (_fichier.Read() && ! out_ok) {
				if (! out_ok && _fichier.NodeType == XmlNodeType.Element) {
					// Element names are compared after ToUpper, so mapinxl, MapInXL and MAPINXL
					// all match, and the same holds for LOCAL.
					if (! out_ok && _fichier.Name.ToUpper() == "MAPINXL") {
						// A missing language attribute makes GetAttribute return null and Length
						// throw, which the catch treats as a failure; an empty attribute sets
						// out_ok directly; the value itself is never compared with suffixLang.
						xml_language = _fichier.GetAttribute("language");
						out_ok = xml_language.Length == 0;
					} else if (! out_ok && _fichier.Name.ToUpper() == "LOCAL") {
						// Same rule for uid: an absent attribute throws, an empty one stops the
						// read; any non-empty uid is accepted, with or without the uid_ prefix.
						uid = _fichier.GetAttribute("uid");
						out_ok = uid.Length == 0;
					}
				} else if (! out_ok && _fichier.NodeType == XmlNodeType.Text) {
					// Only nodes of type Text reach here; whitespace between elements and CDATA
					// sections are reported as other node types and are not inserted.
					val = _fichier.Value;
					// Text before the first LOCAL element has an empty uid and is skipped; empty
					// text never reaches insert, so a file cannot store an empty string; if a
					// LOCAL element holds several text nodes, insert keeps only the first.
					if (uid.Length > 0 && val.Length > 0) {
						// A uid already stored by curLangInit or by an earlier LOCAL element is
						// not replaced.
						insert(uid, val);
					}
				} else if (_fichier.NodeType == XmlNodeType.XmlDeclaration) {
					// GetAttribute on the declaration node reads its pseudo-attributes; a
					// declaration without encoding returns null, and ToUpper on it throws, which
					// fails the read.
					dep_version = _fichier.GetAttribute("version");
					dep_encoding = _fichier.GetAttribute("encoding");
					// Only version 1.0 with encoding UTF-8 in any letter case passes:
					// encoding="utf-8" is accepted and "ISO-8859-1" stops the read; a file with no
					// declaration at all skips this check.
					out_ok = dep_version != "1.0" || dep_encoding.ToUpper() != "UTF-8";
				}
			}
		}
		catch (Exception) {
			// Any exception, from a missing file, malformed XML or an absent attribute, is reduced
			// to a false result with no detail kept.
			out_ok = true;
		}
		finally {
			// Close runs on success and on failure, releasing the file; the null test covers a
			// constructor that threw before _fichier was assigned.
			if (_fichier != null) _fichier.Close();
		}

		// True only when the whole document was read without a rejection.
		return ! out_ok;
	}

	/// <summary>
	/// Change une fenêtre (et ses enfants) dans la langue sélectionnée.
	/// </summary>
	/// <param name="ctrl">
	/// Fenêtre ou contrôle que l'on souhaite changer.
	/// </param>
	/// <returns>
	/// Nombre de textes localisés.
	/// </returns>
	public static int localizeLabels(Control ctrl) {
		// out_nb sums, over ctrl and all its descendants, every Text or item that had the uid_
		// prefix, whether or not getLocal found a value for it.
		int out_nb = 0;
		// Before the first curLang assignment _locals is null and nothing is touched, so a call
		// made before initLocal leaves the uid_ texts on screen and returns 0; a null ctrl also
		// returns 0.
		if (_locals != null && ctrl != null) {

			// We check if ctrl is a ComboBox
			if (ctrl is ComboBox) {
				out_nb = out_nb + localizeComboBox((ComboBox)ctrl);
			}

			if (ctrl is ListBox) {
				out_nb = out_nb + localizeListBox((ListBox)ctrl);
			}

			// Length > 4 excludes a Text that is exactly "uid_"; the prefix test is
			// case-sensitive, so "UID_okBtn" is left alone; example: Text "uid_cancelBtn" becomes
			// "Annuler" under French and "取消" under Chinese.
			if (ctrl.Text.Length > 4 && ctrl.Text.Substring(0, 4) == "uid_") {
				// The uid is overwritten, so a second call, for instance after setLanguage, finds
				// no prefix and leaves the control in the earlier language unless its Text is set
				// back to the uid first; a uid with no entry is written back unchanged and still
				// counted.
				ctrl.Text = getLocal(ctrl.Text);
				out_nb++;
			}

			// Go through all other controls on the current control/form.
			foreach(Control childCtrl in ctrl.Controls) {
				out_nb = out_nb + localizeLabels(childCtrl);
			}
		}
		// The count reports attempted rewrites, so it cannot tell how many uids actually had a
		// translation.
		return out_nb;
	}

	/// <summary>
	/// Rewrites, in place and by index, each string item of combo longer than four characters that
	/// starts with uid_, and returns how many it rewrote, including items without an entry, which
	/// get their own uid back.
	/// </summary>
	private static int localizeComboBox(ComboBox combo) {
		int out_nb = 0;
		int bcl1_i;
		string value = "";
		// Redundant with the test in localizeLabels, but keeps the method usable on its own if the
		// table is not built yet.
		if (_locals != null) {
			// Assigning Items[i] replaces the item at the same index, so the item count and order
			// stay the same during the loop.
			for (bcl1_i=0; bcl1_i<combo.Items.Count; bcl1_i++) {
				// The direct cast throws InvalidCastException for any item that is not a string;
				// that exception is not caught here and propagates out of localizeLabels.
				value = (string)combo.Items[bcl1_i];
				if (value != null && value.Length > 4 && value.Substring(0, 4) == "uid_") {
					// The item's display changes to the localized text; the uid is no longer kept
					// in the list afterwards.
					combo.Items[bcl1_i] = getLocal(value);
					out_nb++;
				}
			}
		}
		return out_nb;
	}

	/// <summary>
	/// Same logic as localizeComboBox applied to a ListBox's Items, with the same counting and the
	/// same cast rule.
	/// </summary>
	private static int localizeListBox(ListBox list) {
		int out_nb = 0;
		int bcl1_i;
		string value = "";
		if (_locals != null) {
			for (bcl1_i=0; bcl1_i<list.Items.Count; bcl1_i++) {
				// An item that is not a string throws InvalidCastException here as well.
				value = (string)list.Items[bcl1_i];
				if (value != null && value.Length > 4 && value.Substring(0, 4) == "uid_") {
					// Replacing by index keeps the item's position in the list.
					list.Items[bcl1_i] = getLocal(value);
					out_nb++;
				}
			}
		}
		return out_nb;
	}

	/// <summary>
	/// Recherche le couple indentifiant/localstr correspondant à l'identifiant.
	/// </summary>
	/// <param name="uid">
	/// Identifiant de la chaîne de langue utilisée.
	/// </param>
	/// <returns>
	/// La chaîne localisée si trouvée, sinon l'identifiant est renvoyé tel quel.
	/// </returns>
	public static string getLocal(string uid) {
		// The uid itself is the fallback, so a missing entry shows the key on screen, for example
		// "uid_messageBoxDefaultTitle" under Chinese, whose list in initLocalCN stores only two
		// keys.
		string out_local = uid;
		// With a table present, a null uid makes Hashtable.ContainsKey throw
		// ArgumentNullException; without one, the short-circuit returns the null unchanged.
		if (_locals != null && _locals.ContainsKey(uid)) {
			// Keys stored with an empty string, such as many pj_para_ and pj_comm_ entries, return
			// "" here and not the uid.
			out_local = (string)_locals[uid];
		}
		return out_local;
	}

	/// <summary>
	/// Ajouter un couple identifiant/localStr s'il n'est pas trouvé.
	/// </summary>
	/// <param name="uid">
	/// Identifiant de la chaîne de langue.
	/// </param>
	/// <param name="localStr">
	/// Chaîne localisé.
	/// </param>
	private static void insert(string uid, string localStr) {
		// The first value stored for a uid stays; a later insert of the same uid, from an insert
		// list or from the XML file, is dropped without notice; a null _locals makes the call do
		// nothing, and a null uid throws ArgumentNullException from ContainsKey.
		if (_locals != null && ! _locals.ContainsKey(uid)) _locals.Add(uid, localStr);
	}

	/// <summary>
	/// Initialisation des données des langues en français.
	/// </summary>
	public static void initLocalFR() {
		// Only these three keys carry the uid_ prefix, so only they are rewritten by
		// localizeLabels and the item helpers; the pj_ keys lack the prefix and are reached only
		// by a direct getLocal call.
		insert("uid_messageBoxDefaultTitle", "Message");
		insert("uid_okBtn", "OK");
		insert("uid_cancelBtn", "Annuler");
		// Projection display names, keyed pj_ followed by a short code; in this French list most
		// names are written in English, while pj_latlong and pj_not_specified are in French.
		insert("pj_latlong", "Pas de projection, coordonnées en latitude / longitude");
		insert("pj_aea", "Albers Equal Area");
		insert("pj_aeqd", "Azimuthal Equidistant");
		insert("pj_airy", "Airy");
		insert("pj_aitoff", "Aitoff");
		insert("pj_alsk", "Mod. Stererographics of Alaska");
		insert("pj_apian", "Apian Globular I");
		insert("pj_august", "August Epicycloidal");
		insert("pj_bacon", "Bacon Globular");
		insert("pj_bipc", "Bipolar conic of western hemisphere");
		insert("pj_boggs", "Boggs Eumorphic");
		insert("pj_bonne", "Bonne (Werner lat_1=90)");
		insert("pj_cass", "Cassini");
		insert("pj_cc", "Central Cylindrical");
		insert("pj_cea", "Equal Area Cylindrical");
		insert("pj_chamb", "Chamberlin Trimetric");
		insert("pj_collg", "Collignon");
		insert("pj_crast", "Craster Parabolic (Putnins P4)");
		insert("pj_denoy", "Denoyer Semi-Elliptical");
		insert("pj_eck1", "Eckert I");
		insert("pj_eck2", "Eckert II");
		insert("pj_eck3", "Eckert III");
		insert("pj_eck4", "Eckert IV");
		insert("pj_eck5", "Eckert V");
		insert("pj_eck6", "Eckert VI");
		insert("pj_eqc", "Equidistant Cylindrical (Plate Caree)");
		insert("pj_eqdc", "Equidistant Conic");
		insert("pj_euler", "Euler");
		insert("pj_fahey", "Fahey");
		insert("pj_fouc", "Foucaut");
		insert("pj_fouc_s", "Foucaut Sinusoidal");
		insert("pj_gall", "Gall (Gall Stereographic)");
		insert("pj_gins8", "Ginsburg VIII (TsNIIGAiK)");
		insert("pj_gn_sinu", "General Sinusoidal Series");
		insert("pj_gnom", "Gnomonic");
		insert("pj_goode", "Goode Homolosine");
		insert("pj_gs48", "Mod. Stererographics of 48 U.S.");
		insert("pj_gs50", "Mod. Stererographics of 50 U.S.");
		insert("pj_hammer", "Hammer & Eckert-Greifendorff");
		insert("pj_hatano", "Hatano Asymmetrical Equal Area");
		insert("pj_imw_p", "Internation Map of the World Polyconic");
		insert("pj_kav5", "Kavraisky V");
		insert("pj_kav7", "Kavraisky VII");
		insert("pj_labrd", "Laborde");
		insert("pj_laea", "Lambert Azimuthal Equal Area");
		insert("pj_lagrng", "Lagrange");
		insert("pj_lambI", "Lambert Conic I");
		insert("pj_lambII", "Lambert Conic II");
		insert("pj_lambIII", "Lambert Conic III");
		insert("pj_lambIV", "Lambert Conic IV");
		insert("pj_lambIIet", "Lambert Conic II extended");
		insert("pj_lamb93", "Lambert Conic 93");
		insert("pj_larr", "Larrivee");
		insert("pj_lask", "Laskowski");
		insert("pj_lcc", "Lambert Conformal Conic");
		insert("pj_leac", "Lambert Equal Area Conic");
		insert("pj_lee_os", "Lee Oblated Stereographic");
		insert("pj_loxim", "Loximuthal");
		insert("pj_lsat", "Space oblique for LANDSAT");
		insert("pj_mbt_fps", "McBryde-Thomas Flat-Pole Sine (No. 2)");
		insert("pj_mbt_s", "McBryde-Thomas Flat-Polar Sine");
		insert("pj_mbtfpp", "McBride-Thomas Flat-Polar Parabolic");
		insert("pj_mbtfpq", "McBryde-Thomas Flat-Polar Quartic");
		insert("pj_mbtfps", "McBryde-Thomas Flat-Polar Sinusoidal");
		insert("pj_merc", "Mercator");
		insert("pj_mil_os", "Miller Oblated Stereographic");
		insert("pj_mill", "Miller Cylindrical");
		insert("pj_moll", "Mollweide");
		insert("pj_mpoly", "Modified Polyconic");
		insert("pj_murd1", "Murdoch I");
		insert("pj_murd2", "Murdoch II");
		insert("pj_murd3", "Murdoch III");
		insert("pj_nell", "Nell");
		insert("pj_nell_h", "Nell-Hammer");
		insert("pj_nicol", "Nicolosi Globular");
		// Under French, getLocal("pj_not_specified") returns "Inconnue"; this key and pj_latlong
		// have no pj_para_ or pj_comm_ counterpart, so those lookups return the uid unless the XML
		// file supplies them.
		insert("pj_not_specified", "Inconnue");
		insert("pj_nsper", "Near-sided perspective");
		insert("pj_nzmg", "New Zealand Map Grid");
		insert("pj_ob_tran", "General Oblique Transformation");
		insert("pj_ocea", "Oblique Cylindrical Equal Area");
		insert("pj_oea", "Oblated Equal Area");
		insert("pj_omerc", "Oblique Mercator");
		insert("pj_ortel", "Ortelius Oval");
		insert("pj_ortho", "Orthographic");
		insert("pj_pconic", "Perspective Conic");
		insert("pj_poly", "Polyconic (American)");
		insert("pj_putp1", "Putnins P1");
		insert("pj_putp2", "Putnins P2");
		insert("pj_putp3", "Putnins P3");
		insert("pj_putp3p", "Putnins P3'");
		insert("pj_putp4p", "Putnins P4'");
		insert("pj_putp5", "Putnins P5");
		insert("pj_putp5p", "Putnins P5'");
		insert("pj_putp6", "Putnins P6");
		insert("pj_putp6p", "Putnins P6'");
		insert("pj_qua_aut", "Quartic Authalic");
		insert("pj_robin", "Robinson");
		insert("pj_rpoly", "Rectangular Polyconic");
		insert("pj_sinu", "Sinusoidal (Sanson-Flamsteed)");
		insert("pj_somerc", "Swiss. Obl. Mercator");
		insert("pj_stere", "Stereographic");
		insert("pj_tcc", "Transverse Central Cylindrical");
		insert("pj_tcea", "Transverse Cylindrical Equal Area");
		insert("pj_tissot", "Tissot Conic");
		insert("pj_tmerc", "Transverse Mercator");
		insert("pj_tpeqd", "Two Point Equidistant");
		insert("pj_tpers", "Tilted perspective");
		insert("pj_ups", "Universal Polar Stereographic");
		insert("pj_urm5", "Urmaev V");
		insert("pj_urmfps", "Urmaev Flat-Polar Sinusoidal");
		insert("pj_utm", "Universal Transverse Mercator (UTM)");
		insert("pj_vandg", "Van der Grinten (I)");
		insert("pj_vandg2", "Van der Grinten II");
		insert("pj_vandg3", "Van der Grinten III");
		insert("pj_vandg4", "Van der Grinten IV");
		insert("pj_vitk1", "Vitkovsky I");
		insert("pj_wag1", "Wagner I (Kavraisky VI)");
		insert("pj_wag2", "Wagner II");
		insert("pj_wag3", "Wagner III");
		insert("pj_wag4", "Wagner IV");
		insert("pj_wag5", "Wagner V");
		insert("pj_wag6", "Wagner VI");
		insert("pj_wag7", "Wagner VII");
		insert("pj_weren", "Werenskiold I");
		insert("pj_wink1", "Winkel I");
		insert("pj_wink2", "Winkel II");
		insert("pj_wintri", "Winkel Tripel");
		// pj_post_processing, unlike pj_latlong, also has pj_para_ and pj_comm_ entries below.
		insert("pj_post_processing", "Post Processing");

		// Parameter help keyed pj_para_ plus the suffixes of the names above; an empty string is
		// still stored as an entry, so getLocal returns "" for it and, once stored, the XML file
		// cannot replace it because insert keeps the first value.
		insert("pj_para_aea","");
		insert("pj_para_aeqd","");
		insert("pj_para_airy","");
		insert("pj_para_aitoff","");
		insert("pj_para_alsk","");
		insert("pj_para_apian","");
		insert("pj_para_august","");
		insert("pj_para_bacon","");
		insert("pj_para_bipc","");
		insert("pj_para_boggs","");
		insert("pj_para_bonne","");
		insert("pj_para_cass","");
		insert("pj_para_cc","");
		// Help texts number the parameters No1, No2 and so on, giving bounds and defaults, with
		// \r\n line breaks inside the single stored string.
		insert("pj_para_cea","No1 = Extension horizontale\r\n   Bornes : ]0 ; 1].\r\n   Valeur par défaut = 1");
		insert("pj_para_chamb","");
		insert("pj_para_collg","");
		// "Aucun paramètre" and the empty string are distinct values: the first states that the
		// projection takes no parameter, the second carries no text at all.
		insert("pj_para_crast","Aucun paramètre\r\n");
		insert("pj_para_denoy","Aucun paramètre\r\n");
		insert("pj_para_eck1","Aucun paramètre\r\n");
		insert("pj_para_eck2","Aucun paramètre\r\n");
		insert("pj_para_eck3","Aucun paramètre\r\n");
		insert("pj_para_eck4","Aucun paramètre\r\n");
		insert("pj_para_eck5","Aucun paramètre\r\n");
		insert("pj_para_eck6","");
		insert("pj_para_eqc","");
		insert("pj_para_eqdc","");
		insert("pj_para_euler","");
		insert("pj_para_fahey","");
		insert("pj_para_fouc","");
		insert("pj_para_fouc_s","No1 = Extension horizontale\r\n   Bornes : ]0 ; 1].\r\n   Valeur par défaut = 0.5");
		insert("pj_para_gall","Aucun paramètre\r\n");
		insert("pj_para_gins8","Aucun paramètre\r\n");
		insert("pj_para_gn_sinu","");
		insert("pj_para_gnom","");
		insert("pj_para_goode","");
		insert("pj_para_gs48","");
		insert("pj_para_gs50","");
		insert("pj_para_hammer","");
		insert("pj_para_hatano","Aucun paramètre\r\n");
		insert("pj_para_imw_p","");
		insert("pj_para_kav5","");
		insert("pj_para_kav7","Aucun paramètre\r\n");
		insert("pj_para_labrd","");
		insert("pj_para_laea","");
		// Two parameters are described here, the first with a recommended range of 1.5 to 2.5 and
		// the second centered at 0.
		insert("pj_para_lagrng","No1 = Extension en largeur,\r\n   Bornes : [ 0 ; infini [\r\n   Recommandé [ 1.5 ; 2.5 ]\r\nNo2 = Décalage vertical\r\n   Bornes : aucune\r\n   Valeur 0 = centré\r\n   Recommandé : [ -2 ; 2 ]\r\n");
		insert("pj_para_lambI","Aucun paramètre\r\n");
		insert("pj_para_lambII","Aucun paramètre\r\n");
		insert("pj_para_lambIII","Aucun paramètre\r\n");
		insert("pj_para_lambIV","Aucun paramètre\r\n");
		insert("pj_para_lambIIet","Aucun paramètre\r\n");
		insert("pj_para_lamb93","Aucun paramètre\r\n");
		insert("pj_para_larr","");
		insert("pj_para_lask","Aucun paramètre\r\n");
		insert("pj_para_lcc","");
		insert("pj_para_leac","");
		insert("pj_para_lee_os","");
		insert("pj_para_loxim","");
		insert("pj_para_lsat","");
		insert("pj_para_mbt_fps","");
		insert("pj_para_mbt_s","");
		insert("pj_para_mbtfpp","");
		insert("pj_para_mbtfpq","");
		insert("pj_para_mbtfps","");
		insert("pj_para_merc","No1 = Extension horizontale\r\n   Bornes : ]0 ; 1].\r\n   Valeur par défaut = 1");
		insert("pj_para_mil_os","");
		insert("pj_para_mill","Aucun paramètre\r\n");
		insert("pj_para_moll","Aucun paramètre\r\n");
		insert("pj_para_mpoly","");
		insert("pj_para_murd1","");
		insert("pj_para_murd2","");
		insert("pj_para_murd3","");
		insert("pj_para_nell","");
		insert("pj_para_nell_h","");
		insert("pj_para_nicol","");
		insert("pj_para_nsper","");
		insert("pj_para_nzmg","");
		insert("pj_para_ob_tran","");
		insert("pj_para_ocea","");
		insert("pj_para_oea","");
		insert("pj_para_omerc","");
		insert("pj_para_ortel","");
		insert("pj_para_ortho","");
		insert("pj_para_pconic","");
		insert("pj_para_poly","No1 = Latitude Origine\r\n  Bornes : [-90 ; 90]\r\n Valeur par défaut : 0 \r\n");
		insert("pj_para_putp1","Aucun paramètre\r\n");
		insert("pj_para_putp2","Aucun paramètre\r\n");
		insert("pj_para_putp3","");
		insert("pj_para_putp3p","");
		insert("pj_para_putp4p","Aucun paramètre\r\n");
		insert("pj_para_putp5","");
		insert("pj_para_putp5p","");
		insert("pj_para_putp6","");
		insert("pj_para_putp6p","");
		insert("pj_para_qua_aut","");
		insert("pj_para_robin","");
		insert("pj_para_rpoly","");
		insert("pj_para_sinu","");
		insert("pj_para_somerc","");
		insert("pj_para_stere","");
		insert("pj_para_tcc","");
		insert("pj_para_tcea","");
		insert("pj_para_tissot","");
		insert("pj_para_tmerc","");
		insert("pj_para_tpeqd","");
		// The five parameters described here are the ones the pj_comm_tpers text below refers to
		// by number, so the two entries describe the same numbering.
		insert("pj_para_tpers","No1 = Distance à la terre (mètres),\r\n   Bornes : [ 0 ; infini [\r\n   Recommandé :\r\n      100 000 000 pour toute la terre\r\n      500 000 pour un pays comme la France\r\nNo2 = Déformation changeant la direction du regard\r\n   Bornes : [ 0 ; 90 ]\r\n   Recommendé : [ 0 ; 20 ] Mettre à zéro pour regarder la terre en face.\r\nNo3 = Rotation selon l'axe oeil - terre\r\n   Bornes : [ -180 ; 180 ]\r\nNo4 = Déplacement selon les méridiens\r\n   Bornes : [ -90 ; 90 ]\r\nNo5 = Déplacement selon les parallèles\r\n   Bornes : [ -180 ; 180 ]\r\n");
		insert("pj_para_ups","");
		insert("pj_para_urm5","");
		insert("pj_para_urmfps","");
		insert("pj_para_utm","");
		insert("pj_para_vandg","");
		insert("pj_para_vandg2","");
		insert("pj_para_vandg3","");
		insert("pj_para_vandg4","Aucun paramètre\r\n");
		insert("pj_para_vitk1","");
		insert("pj_para_wag1","");
		insert("pj_para_wag2","Aucun paramètre\r\n");
		insert("pj_para_wag3","No1 = Parallèle standard\r\n   Bornes : [0 ; 90]\r\n   Valeur par défaut = 45°.\r\n");
		insert("pj_para_wag4","Aucun paramètre\r\n");
		insert("pj_para_wag5","Aucun paramètre\r\n");
		insert("pj_para_wag6","Aucun paramètre\r\n");
		insert("pj_para_wag7","");
		insert("pj_para_weren","Aucun paramètre\r\n");
		insert("pj_para_wink1","No1 = Parallèle standard\r\n   Bornes : [0 ; 90]\r\n   Valeur par défaut = 50.459776252189812°.\r\nCe paramètre influe sur l'élargissement des pôles et établit la valeur de la latitude pour laquelle l'échelle est respectée sur le méridien central.\r\n");
		insert("pj_para_wink2","No1 = Parallèle standard\r\n   Bornes : [0 ; 90]\r\n   Valeur par défaut = 50.459776252189812°.\r\nCe paramètre influe sur l'élargissement des pôles.\r\n");
		insert("pj_para_wintri","");
		// The help text itself lists the integers 0 to 7 with the unit each stands for; the
		// concatenated parts form one stored string.
		insert("pj_para_post_processing",
			"No1 = Décalage en X\r\nNo2 = Décalage en Y\r\nNo3 = Echelle en entrée\r\nNo4 = Echelle en sortie\r\n" +
			"   Valeurs :\r\n" +
			"  0 ==> millimètre\r\n" +
			"  1 ==> centimètre\r\n" +
			"  2 ==> mètre\r\n" +
			"  3 ==> kilomètre\r\n" +
			"  4 ==> mile\r\n" +
			"  5 ==> yard\r\n" +
			"  6 ==> pied\r\n" +
			"  7 ==> pouce");

		// Descriptions keyed pj_comm_ with the same suffixes; entries with text explain projection
		// properties, and the empty ones return "" from getLocal just like the empty pj_para_
		// entries.
		insert("pj_comm_aea","");
		insert("pj_comm_aeqd","");
		insert("pj_comm_airy","");
		insert("pj_comm_aitoff","");
		insert("pj_comm_alsk","");
		insert("pj_comm_apian","");
		insert("pj_comm_august","");
		insert("pj_comm_bacon","");
		insert("pj_comm_bipc","");
		insert("pj_comm_boggs","");
		insert("pj_comm_bonne","");
		insert("pj_comm_cass","");
		insert("pj_comm_cc","");
		insert("pj_comm_cea","J. H. Lambert a presenté la projection cylindrique aires égales en 1772. Elle conserve l\'échelle le long de l\'équateur.");
		insert("pj_comm_chamb","");
		insert("pj_comm_collg","");
		// Under French, getLocal("pj_comm_crast") returns this whole text, line breaks included.
		insert("pj_comm_crast","Cette projection équivalente pseudo-cylindrique s\'utilise principalement pour la réalisation des cartes thématiques du monde. Est également désignée sous le nom de projection de Putnins P4.\r\nLe méridien central est une ligne droite d\'une longueur égale à la moitié de celle de l\'équateur. Les parallèles sont des lignes droites inégalement espacées, parallèles entre elles et perpendiculaires au méridien central.  Leur espacement décroît à mesure qu\'elles s\'éloignent de l\'équateur.");
		insert("pj_comm_denoy","C\'est une projection pseudo-cylindrique.\r\nPour une telle projection, les parallèles sont représentés par des lignes droites parallèles et les méridiens par des lignes courbes.\r\n\r\nPas de transformation inverse possible.");
		insert("pj_comm_eck1","Utilisée principalement en tant que carte fantaisie.\r\nProjection pseudocylindrique.\r\nLes parallèles et les méridiens sont des lignes droites équidistantes. L\'échelle est respectée le long des parallèles 47°10\' Nord et Sud");
		insert("pj_comm_eck2","Utilisée principalement en tant que carte fantaisie.\r\nProjection pseudocylindrique.\r\nLes parallèles et les méridiens sont des lignes droites également espacés. L\'échelle est respectée le long des parallèles 55°10\' Nord et Sud");
		insert("pj_comm_eck3","Projection Pseudocylindrique. Les parallèles sont des lignes droites également espacées. Les méridiens sont des courbes elliptiques équidistantes. Les méridiens à +/-180° du méridien central sont des demi-cercles. Les pôles et le méridien central forment des lignes droites aussi longues que l\'équateur.");
		insert("pj_comm_eck4","Utilisée principalement en tant que carte fantaisie.\r\nProjection pseudocylindrique.\r\nLes parallèles sont des lignes droites non équidistantes et qui se rapprochent au niveau des pôles. Les méridiens sont des arcs elliptiques également espacés. L\'échelle est respectée le long des parallèles 40°30\' Nord et Sud");
		insert("pj_comm_eck5","Cette projection pseudo-cylindrique sert principalement à réaliser des cartes du monde.\r\nLes parallèles sont des lignes droites également espacées. Les méridiens sont des courbes sinusoïdales également espacées.L\'échelle est respectée le long des parallèles 37°55\' Nord et Sud");
		insert("pj_comm_eck6","");
		insert("pj_comm_eqc","Cette projection cylindrique simple convertit le globe en grille cartésienne. Chaque cellule rectangulaire de la grille possède la même taille, la même forme et la même surface. Les intersections de carroyage sont à 90 °. La projection plate carrée traditionnelle utilise l\'équateur comme parallèle de référence. Les cellules de la grille sont des carrés parfaits. Dans cette projection, les pôles sont représentés sous la forme de lignes droites transversales au haut et au bas de la grille.");
		insert("pj_comm_eqdc","");
		insert("pj_comm_euler","");
		insert("pj_comm_fahey","");
		insert("pj_comm_fouc","");
		insert("pj_comm_fouc_s","Cette projection sinusoidale de Foucault est une projection pseudocylindrique.");
		insert("pj_comm_gall","La projection stéréographique de Gall est une projection cylindrique, datant environ de 1855 avec deux parallèles de référence aux latitudes 45° N et 45° S.\r\nLa projection stéréographique cylindrique basée sur deux parallèles de référence à 45° Nord et Sud. Le globe est projeté en perspective sur un cylindre sécant, à partir du point de l\'équateur opposé au méridien donné. Les méridiens sont des lignes droites également espacées. Les parallèles sont des lignes droites dont l\'espacement augmente à mesure que l\'on s\'éloigne de l\'équateur. Les pôles sont des lignes droites.\r\nApplicable uniquement aux cartes du monde.");
		insert("pj_comm_gins8","C\'est une projection pseudo-cylindrique.\r\nPour une telle projection, les parallèles sont représentés par des lignes droites parallèles et les méridiens par des lignes courbes.\r\n\r\nPas de transformation inverse possible.");
		insert("pj_comm_gn_sinu","");
		insert("pj_comm_gnom","");
		insert("pj_comm_goode","");
		insert("pj_comm_gs48","");
		insert("pj_comm_gs50","");
		insert("pj_comm_hammer","");
		insert("pj_comm_hatano","C\'est une projection pseudocylindrique équivalente. L\'échelle est respectée le long des latitudes 40º42\'N et de 38º27\'S, et est constante le long des parallèles mais pas entre les paires de parallèles équidistants de l\'équateur. Elle est exempte de déformation seulement le long du méridien central à 40º42\'N et à 38º27\'S.");
		insert("pj_comm_imw_p","");
		insert("pj_comm_kav5","");
		insert("pj_comm_kav7","Cette projection pseudocylindrique fut inventé par V. V. Kavraisky.\r\n");
		insert("pj_comm_labrd","");
		insert("pj_comm_laea","");
		insert("pj_comm_lagrng","Projection polyconique avec les méridiens et parallèles circulaires. Ne convient pas aux régions polaires. (Lambert 1772, J. L. Lagrange 1779).");
		// The four French Lambert zone texts differ only in the zone number and the bounding
		// parallels.
		insert("pj_comm_lambI","La projection réglementaire en France est une conique conforme de Lambert. Dans le but de minimiser les déformations (altérations linéaires), la France a été découpée en 4 zones. Cette projection correspond à la zone 1, qui se situe entre les parallèles 51,30°et 48.15° Nord.");
		insert("pj_comm_lambII","La projection réglementaire en France est une conique conforme de Lambert. Dans le but de minimiser les déformations (altérations linéaires), la France a été découpée en 4 zones. Cette projection correspond à la zone 2, qui se situe entre les parallèles 48,15°et 45.45° Nord.");
		insert("pj_comm_lambIII","La projection réglementaire en France est une conique conforme de Lambert. Dans le but de minimiser les déformations (altérations linéaires), la France a été découpée en 4 zones. Cette projection correspond à la zone 3, qui se situe entre les parallèles 45,45°et 42.30° Nord.");
		insert("pj_comm_lambIV","La projection réglementaire en France est une conique conforme de Lambert. Dans le but de minimiser les déformations (altérations linéaires), la France a été découpée en 4 zones. Cette projection correspond à la zone 4, qui contient la Corse.");
		insert("pj_comm_lambIIet","La projection Lambert II étendue est une conique conforme. Contrairement aux projections Lambert I, II III et IV, cette projection couvre la France entière pour des besoins d\'amplitude nationale.");
		insert("pj_comm_lamb93","La projection Lambert 93 est une projection conique conforme. Elle est associé au nouveau système géodésique français RGF93. Elle est la projection légale pour la France.");
		insert("pj_comm_larr","");
		insert("pj_comm_lask","La projection de Laskowski est une projection polyconique, elle est ni conforme ni équivalente.\r\nSes coordonnées en x et y sont calculées par des fonctions polynomiales des latitudes et longitudes où les coefficients sont choisis afin de minimiser les déformations d\'aires et de formes de la projection.\r\n\r\nPas de transformation inverse possible.");
		insert("pj_comm_lcc","");
		insert("pj_comm_leac","");
		insert("pj_comm_lee_os","");
		insert("pj_comm_loxim","");
		insert("pj_comm_lsat","");
		insert("pj_comm_mbt_fps","");
		insert("pj_comm_mbt_s","");
		insert("pj_comm_mbtfpp","");
		insert("pj_comm_mbtfpq","");
		insert("pj_comm_mbtfps","");
		insert("pj_comm_merc","Initialement créée afin d\'afficher des relèvements au compas précis pour la navigation maritime. Cette projection a pour fonction supplémentaire de définir clairement et précisément toutes les formes locales.\r\nProjection cylindrique.\r\nLes méridiens sont parallèles les uns aux autres et équidistants. Les lignes de latitude sont également parallèles mais s\'éloignent les unes par rapport aux autres en direction des pôles. Les pôles ne sont pas affichables.");
		insert("pj_comm_mil_os","");
		insert("pj_comm_mill","Projection cylindrique suggérée par Miller (1942) pour les cartes du Monde. C\'est une projection de Mercator modifiée, avec une distortion nulle à l\'équateur.");
		insert("pj_comm_moll","Carl B. Mollweide a créé cette projection pseudo-cylindrique à surfaces égales en 1805.Tous les parallèles sont des lignes droites et tous les méridiens sont des arcs elliptiques équidistants. L\'exception est le méridien central qui est une ligne droite. Les pôles sont des points.\r\n");
		insert("pj_comm_mpoly","");
		insert("pj_comm_murd1","");
		insert("pj_comm_murd2","");
		insert("pj_comm_murd3","");
		insert("pj_comm_nell","");
		insert("pj_comm_nell_h","");
		insert("pj_comm_nicol","");
		insert("pj_comm_nsper","");
		insert("pj_comm_nzmg","");
		insert("pj_comm_ob_tran","");
		insert("pj_comm_ocea","");
		insert("pj_comm_oea","");
		insert("pj_comm_omerc","");
		insert("pj_comm_ortel","");
		insert("pj_comm_ortho","");
		insert("pj_comm_pconic","");
		insert("pj_comm_poly","Cette projection représente les parallèles et méridiens par un système d\'arcs de cercles non-concentriques avec le méridien central représenté néanmoins par une ligne droite (Lee 1944).");
		insert("pj_comm_putp1","La projection PutninsP1 est une projection pseudocylindrique. Elle est ni conforme ni équivalente.\r\n R. V. Putnins 1934\r\n");
		insert("pj_comm_putp2","La projection PutninsP2 est une projection pseudocylindrique équivalente.\r\n R. V. Putnins 1934\r\n");
		insert("pj_comm_putp3","");
		insert("pj_comm_putp3p","");
		insert("pj_comm_putp4p","La projection PutninsP4\' est une projection pseudocylindrique équivalente.\r\n R. V. Putnins 1934\r\n");
		insert("pj_comm_putp5","");
		insert("pj_comm_putp5p","");
		insert("pj_comm_putp6","");
		insert("pj_comm_putp6p","");
		insert("pj_comm_qua_aut","");
		insert("pj_comm_robin","");
		insert("pj_comm_rpoly","");
		insert("pj_comm_sinu","");
		insert("pj_comm_somerc","");
		insert("pj_comm_stere","");
		insert("pj_comm_tcc","");
		insert("pj_comm_tcea","");
		insert("pj_comm_tissot","");
		insert("pj_comm_tmerc","");
		insert("pj_comm_tpeqd","");
		// Parameter numbers in this text refer to the list under pj_para_tpers above, so a change
		// in parameter order concerns both entries.
		insert("pj_comm_tpers","Cette projection donne le même résultat qu\'un appareil photo.\r\n\r\nChoisissez le méridien (No5), le parallèle (No4) et la rotation (No3) voulus. Puis selon la carte positionnonez-vous à une bonne distance (No1) de la terre.\r\n\r\nLe paramètre No2 de distorsion permet d\'avoir une vue de biais au lieu de voir la terre en face. Par exemple pour avoir une vue aérienne de Paris, mettre :\r\nNo1=100000 (100km)\r\nNo2=20 (on peut essayer avec 10 pour moins déformer)\r\nNo3=0\r\nNo4=43 (latitude de Paris = 48.8)\r\nNo5=2.3 (longitude de Paris = 2.3)\r\nPuis zoomer sur Paris.\r\n\r\nNoter que les points de l\'autre côté de la terre sont détruits, donc certaines surface deviendront des lignes.\r\n");
		insert("pj_comm_ups","");
		insert("pj_comm_urm5","");
		insert("pj_comm_urmfps","");
		insert("pj_comm_utm","");
		insert("pj_comm_vandg","");
		insert("pj_comm_vandg2","");
		insert("pj_comm_vandg3","");
		insert("pj_comm_vandg4","La projection Van der Grinten IV n\'est pas issue d\'un type classique de projection. Elle fut créée par une arbitraire construction géométrique. Elle est ni conforme ni équivalente mais reflète une image exacte, dans le sens qu\'elle donne la notion d\'une terre ronde sans s\'écarter trop des formes familières de Mercator. L\'originalité de cette projection est qu\'elle est bornée par deux cercles identiques.\r\n\r\nPas de transformation inverse possible.");
		insert("pj_comm_vitk1","");
		insert("pj_comm_wag1","");
		insert("pj_comm_wag2","Il s\'agit d\'une projection pseudo-cylindrique. Elle est ni conforme ni équivalente. K. H. Wagner(1949)");
		insert("pj_comm_wag3","Il s\'agit d\'une projection pseudo-cylindrique. Elle est ni conforme ni équivalente. K. H. Wagner(1932)");
		insert("pj_comm_wag4","Il s\'agit d\'une projection pseudo-cylindrique équivalente. K. H. Wagner(1932)");
		insert("pj_comm_wag5","Il s\'agit d\'une projection pseudo-cylindrique. Elle est ni conforme ni équivalente. K. H. Wagner(1949)");
		insert("pj_comm_wag6","Il s\'agit d\'une projection pseudo-cylindrique. Elle est ni conforme ni équivalente. K. H. Wagner(1949)");
		insert("pj_comm_wag7","");
		insert("pj_comm_weren","Il s\'agit là d\'une projection pseudocylindrique et équivalente. Projection Werenskiold I, inventée par Werner Werenskiold en 1944/1945\r\n");
		insert("pj_comm_wink1","Souvent utilisée pour les cartes du monde, la projection de Winkel I est une projection pseudo-cylindrique qui établit une moyenne des coordonnées des projections équirectangulaire (cylindrique équidistante) et sinusoïdale. Développée par Oswald Winkel en 1914.\r\nNi conforme ni équivalente. Applicable uniquement aux cartes du monde.");
		insert("pj_comm_wink2","Projection pseudocylindrique. Les coordonnées correspondent à la moyenne des projections de Mollweide et équirectangulaire. Les méridiens sont des courbes équidistantes et concaves en direction du méridien central. Le méridien central est une ligne droite. Les parallèles sont des lignes droites également espacées. La longueur des pôles et du méridien central dépend des parallèles de référence.\r\nDéveloppée par Oswald Winkel en 1918.");
		insert("pj_comm_wintri","");
		// Last key of the French list; the English list ends with the same key.
		insert("pj_comm_post_processing","Permet de décaler l\'origine de la carte et de changer l\'échelle.\r\n Remarque : la changement d\'échelle est effectué avant le décalage de X et Y.");
	}

	/// <summary>
	/// Initialisation des données des langues en chinois.
	/// </summary>
	public static void initLocalCN() {
		// Only two keys are stored for Chinese; since the table is rebuilt empty on each switch,
		// every other uid_ or pj_ key resolves to itself through getLocal unless lang\localcn.xml
		// supplies it.
		insert("uid_okBtn", "确认");
		// Under Chinese, a button with Text "uid_cancelBtn" shows this value after localizeLabels.
		insert("uid_cancelBtn", "取消");
	}

	/// <summary>
	/// Initialisation des données des langues en anglais.
	/// </summary>
	public static void initLocalEN() {
		// Holds the same keys as initLocalFR.
		insert("uid_messageBoxDefaultTitle", "Message");
		insert("uid_okBtn", "OK");
		// Under English, a button with Text "uid_cancelBtn" becomes "Cancel" after localizeLabels.
		insert("uid_cancelBtn", "Cancel");
		// Under English, getLocal("pj_latlong") returns this text, where the French list gives its
		// French wording.
		insert("pj_latlong", "No projection, coordinates in latitude / longitude");
		insert("pj_aea", "Albers Equal Area");
		insert("pj_aeqd", "Azimuthal Equidistant");
		insert("pj_airy", "Airy");
		insert("pj_aitoff", "Aitoff");
		insert("pj_alsk", "Mod. Stererographics of Alaska");
		insert("pj_apian", "Apian Globular I");
		insert("pj_august", "August Epicycloidal");
		insert("pj_bacon", "Bacon Globular");
		insert("pj_bipc", "Bipolar conic of western hemisphere");
		insert("pj_boggs", "Boggs Eumorphic");
		insert("pj_bonne", "Bonne (Werner lat_1=90)");
		insert("pj_cass", "Cassini");
		insert("pj_cc", "Central Cylindrical");
		insert("pj_cea", "Equal Area Cylindrical");
		insert("pj_chamb", "Chamberlin Trimetric");
		insert("pj_collg", "Collignon");
		insert("pj_crast", "Craster Parabolic (Putnins P4)");
		insert("pj_denoy", "Denoyer Semi-Elliptical");
		insert("pj_eck1", "Eckert I");
		insert("pj_eck2", "Eckert II");
		insert("pj_eck3", "Eckert III");
		insert("pj_eck4", "Eckert IV");
		insert("pj_eck5", "Eckert V");
		insert("pj_eck6", "Eckert VI");
		insert("pj_eqc", "Equidistant Cylindrical (Plate Caree)");
		insert("pj_eqdc", "Equidistant Conic");
		insert("pj_euler", "Euler");
		insert("pj_fahey", "Fahey");
		insert("pj_fouc", "Foucaut");
		insert("pj_fouc_s", "Foucaut Sinusoidal");
		insert("pj_gall", "Gall (Gall Stereographic)");
		insert("pj_gins8", "Ginsburg VIII (TsNIIGAiK)");
		insert("pj_gn_sinu", "General Sinusoidal Series");
		insert("pj_gnom", "Gnomonic");
		insert("pj_goode", "Goode Homolosine");
		insert("pj_gs48", "Mod. Stererographics of 48 U.S.");
		insert("pj_gs50", "Mod. Stererographics of 50 U.S.");
		insert("pj_hammer", "Hammer & Eckert-Greifendorff");
		insert("pj_hatano", "Hatano Asymmetrical Equal Area");
		insert("pj_imw_p", "Internation Map of the World Polyconic");
		insert("pj_kav5", "Kavraisky V");
		insert("pj_kav7", "Kavraisky VII");
		insert("pj_labrd", "Laborde");
		insert("pj_laea", "Lambert Azimuthal Equal Area");
		insert("pj_lagrng", "Lagrange");
		insert("pj_lambI", "Lambert Conic I");
		insert("pj_lambII", "Lambert Conic II");
		insert("pj_lambIII", "Lambert Conic III");
		insert("pj_lambIV", "Lambert Conic IV");
		insert("pj_lambIIet", "Lambert Conic II extended");
		insert("pj_lamb93", "Lambert Conic 93");
		insert("pj_larr", "Larrivee");
		insert("pj_lask", "Laskowski");
		insert("pj_lcc", "Lambert Conformal Conic");
		insert("pj_leac", "Lambert Equal Area Conic");
		insert("pj_lee_os", "Lee Oblated Stereographic");
		insert("pj_loxim", "Loximuthal");
		insert("pj_lsat", "Space oblique for LANDSAT");
		insert("pj_mbt_fps", "McBryde-Thomas Flat-Pole Sine (No. 2)");
		insert("pj_mbt_s", "McBryde-Thomas Flat-Polar Sine");
		insert("pj_mbtfpp", "McBride-Thomas Flat-Polar Parabolic");
		insert("pj_mbtfpq", "McBryde-Thomas Flat-Polar Quartic");
		insert("pj_mbtfps", "McBryde-Thomas Flat-Polar Sinusoidal");
		insert("pj_merc", "Mercator");
		insert("pj_mil_os", "Miller Oblated Stereographic");
		insert("pj_mill", "Miller Cylindrical");
		insert("pj_moll", "Mollweide");
		insert("pj_mpoly", "Modified Polyconic");
		insert("pj_murd1", "Murdoch I");
		insert("pj_murd2", "Murdoch II");
		insert("pj_murd3", "Murdoch III");
		insert("pj_nell", "Nell");
		insert("pj_nell_h", "Nell-Hammer");
		insert("pj_nicol", "Nicolosi Globular");
		// Counterpart of "Inconnue" in the French list.
		insert("pj_not_specified", "Unknown");
		insert("pj_nsper", "Near-sided perspective");
		insert("pj_nzmg", "New Zealand Map Grid");
		insert("pj_ob_tran", "General Oblique Transformation");
		insert("pj_ocea", "Oblique Cylindrical Equal Area");
		insert("pj_oea", "Oblated Equal Area");
		insert("pj_omerc", "Oblique Mercator");
		insert("pj_ortel", "Ortelius Oval");
		insert("pj_ortho", "Orthographic");
		insert("pj_pconic", "Perspective Conic");
		insert("pj_poly", "Polyconic (American)");
		insert("pj_putp1", "Putnins P1");
		insert("pj_putp2", "Putnins P2");
		insert("pj_putp3", "Putnins P3");
		insert("pj_putp3p", "Putnins P3'");
		insert("pj_putp4p", "Putnins P4'");
		insert("pj_putp5", "Putnins P5");
		insert("pj_putp5p", "Putnins P5'");
		insert("pj_putp6", "Putnins P6");
		insert("pj_putp6p", "Putnins P6'");
		insert("pj_qua_aut", "Quartic Authalic");
		insert("pj_robin", "Robinson");
		insert("pj_rpoly", "Rectangular Polyconic");
		insert("pj_sinu", "Sinusoidal (Sanson-Flamsteed)");
		insert("pj_somerc", "Swiss. Obl. Mercator");
		insert("pj_stere", "Stereographic");
		insert("pj_tcc", "Transverse Central Cylindrical");
		insert("pj_tcea", "Transverse Cylindrical Equal Area");
		insert("pj_tissot", "Tissot Conic");
		insert("pj_tmerc", "Transverse Mercator");
		insert("pj_tpeqd", "Two Point Equidistant");
		insert("pj_tpers", "Tilted perspective");
		insert("pj_ups", "Universal Polar Stereographic");
		insert("pj_urm5", "Urmaev V");
		insert("pj_urmfps", "Urmaev Flat-Polar Sinusoidal");
		insert("pj_utm", "Universal Transverse Mercator (UTM)");
		insert("pj_vandg", "Van der Grinten (I)");
		insert("pj_vandg2", "Van der Grinten II");
		insert("pj_vandg3", "Van der Grinten III");
		insert("pj_vandg4", "Van der Grinten IV");
		insert("pj_vitk1", "Vitkovsky I");
		insert("pj_wag1", "Wagner I (Kavraisky VI)");
		insert("pj_wag2", "Wagner II");
		insert("pj_wag3", "Wagner III");
		insert("pj_wag4", "Wagner IV");
		insert("pj_wag5", "Wagner V");
		insert("pj_wag6", "Wagner VI");
		insert("pj_wag7", "Wagner VII");
		insert("pj_weren", "Werenskiold I");
		insert("pj_wink1", "Winkel I");
		insert("pj_wink2", "Winkel II");
		insert("pj_wintri", "Winkel Tripel");
		insert("pj_post_processing", "Post Processing");

		// Empty strings here, as in the French list, are stored as present entries and returned as
		// "" by getLocal.
		insert("pj_para_aea","");
		insert("pj_para_aeqd","");
		insert("pj_para_airy","");
		insert("pj_para_aitoff","");
		insert("pj_para_alsk","");
		insert("pj_para_apian","");
		insert("pj_para_august","");
		insert("pj_para_bacon","");
		insert("pj_para_bipc","");
		insert("pj_para_boggs","");
		insert("pj_para_bonne","");
		insert("pj_para_cass","");
		insert("pj_para_cc","");
		insert("pj_para_cea","No1 = Weighting factor\r\n   Intervall : [0 ; 1]\r\n   Default value = 1.");
		insert("pj_para_chamb","");
		insert("pj_para_collg","");
		insert("pj_para_crast","No parameter\r\n");
		insert("pj_para_denoy","No parameter\r\n");
		insert("pj_para_eck1","No parameter\r\n");
		insert("pj_para_eck2","No parameter\r\n");
		insert("pj_para_eck3","No parameter\r\n");
		insert("pj_para_eck4","No parameter\r\n");
		insert("pj_para_eck5","No parameter\r\n");
		insert("pj_para_eck6","");
		insert("pj_para_eqc","");
		insert("pj_para_eqdc","");
		insert("pj_para_euler","");
		insert("pj_para_fahey","");
		insert("pj_para_fouc","");
		insert("pj_para_fouc_s","No1 = Weighting factor\r\n   Intervall : [0 ; 1]\r\n   Default value = 0.5.");
		insert("pj_para_gall","No parameter\r\n");
		insert("pj_para_gins8","No parameter\r\n");
		insert("pj_para_gn_sinu","");
		insert("pj_para_gnom","");
		insert("pj_para_goode","");
		insert("pj_para_gs48","");
		insert("pj_para_gs50","");
		insert("pj_para_hammer","");
		insert("pj_para_hatano","No parameter\r\n");
		insert("pj_para_imw_p","");
		insert("pj_para_kav5","");
		insert("pj_para_kav7","No parameter\r\n");
		insert("pj_para_labrd","");
		insert("pj_para_laea","");
		// Same two parameters as the French pj_para_lagrng, with the same recommended ranges.
		insert("pj_para_lagrng","No1 = Width extension,\r\n   Intervall : [ 0 ; infinity [\r\n   Recommended [ 1.5 ; 2.5 ]\r\nNo2 = Vertical shift\r\n   Intervall : none\r\n   Value 0 = centered\r\n   Recommended : [ -2 ; 2 ]\r\n");
		insert("pj_para_lambI","No parameter\r\n");
		insert("pj_para_lambII","No parameter\r\n");
		insert("pj_para_lambIII","No parameter\r\n");
		insert("pj_para_lambIV","No parameter\r\n");
		insert("pj_para_lambIIet","No parameter\r\n");
		insert("pj_para_lamb93","No parameter\r\n");
		insert("pj_para_larr","");
		insert("pj_para_lask","No parameter\r\n");
		insert("pj_para_lcc","");
		insert("pj_para_leac","");
		insert("pj_para_lee_os","");
		insert("pj_para_loxim","");
		insert("pj_para_lsat","");
		insert("pj_para_mbt_fps","");
		insert("pj_para_mbt_s","");
		insert("pj_para_mbtfpp","");
		insert("pj_para_mbtfpq","");
		insert("pj_para_mbtfps","");
		insert("pj_para_merc","No1 = Weighting factor\r\n   Intervall : [0 ; 1]\r\n   Default value = 1");
		insert("pj_para_mil_os","");
		insert("pj_para_mill","No parameter\r\n");
		insert("pj_para_moll","No parameter\r\n");
		insert("pj_para_mpoly","");
		insert("pj_para_murd1","");
		insert("pj_para_murd2","");
		insert("pj_para_murd3","");
		insert("pj_para_nell","");
		insert("pj_para_nell_h","");
		insert("pj_para_nicol","");
		insert("pj_para_nsper","");
		insert("pj_para_nzmg","");
		insert("pj_para_ob_tran","");
		insert("pj_para_ocea","");
		insert("pj_para_oea","");
		insert("pj_para_omerc","");
		insert("pj_para_ortel","");
		insert("pj_para_ortho","");
		insert("pj_para_pconic","");
		insert("pj_para_poly","No1 = Origin Latitude\r\n Bornes : [-90 ; 90]\r\n Default Value : 0 \r\n");
		insert("pj_para_putp1","No parameter\r\n");
		insert("pj_para_putp2","No parameter\r\n");
		insert("pj_para_putp3","");
		insert("pj_para_putp3p","");
		insert("pj_para_putp4p","No parameter\r\n");
		insert("pj_para_putp5","");
		insert("pj_para_putp5p","");
		insert("pj_para_putp6","");
		insert("pj_para_putp6p","");
		insert("pj_para_qua_aut","");
		insert("pj_para_robin","");
		insert("pj_para_rpoly","");
		insert("pj_para_sinu","");
		insert("pj_para_somerc","");
		insert("pj_para_stere","");
		insert("pj_para_tcc","");
		insert("pj_para_tcea","");
		insert("pj_para_tissot","");
		insert("pj_para_tmerc","");
		insert("pj_para_tpeqd","");
		// Same five parameters as the French pj_para_tpers, referred to by number in pj_comm_tpers
		// below.
		insert("pj_para_tpers","No1 = Distance to the earth (meters),\r\n   Intervall : [ 0 ; infinity [\r\n   Recommanded :\r\n      100 000 000 for the whole World\r\n      500 000 for a country like France\r\nNo2 = Distorsion changing the direction of looking\r\n   Intervall : [ 0 ; 90 ]\r\n   Recommended : [ 0 ; 20 ] Set 0 to look strait forward.\r\nNo3 = Rotation along the axis eye - earth\r\n   Intervall : [ -180 ; 180 ]\r\nNo4 = Meridian\r\n   Intervall : [ -90 ; 90 ]\r\nNo5 = Parallel\r\n   Intervall : [ -180 ; 180 ]\r\n");
		insert("pj_para_ups","");
		insert("pj_para_urm5","");
		insert("pj_para_urmfps","");
		insert("pj_para_utm","");
		insert("pj_para_vandg","");
		insert("pj_para_vandg2","");
		insert("pj_para_vandg3","");
		insert("pj_para_vandg4","No parameter\r\n");
		insert("pj_para_vitk1","");
		insert("pj_para_wag1","");
		insert("pj_para_wag2","No parameter\r\n");
		insert("pj_para_wag3","No1 = Standard parallel\r\n   Intervall : [0 ; 90]\r\n   Default value =45°");
		insert("pj_para_wag4","No parameter\r\n");
		insert("pj_para_wag5","No parameter\r\n");
		insert("pj_para_wag6","No parameter\r\n");
		insert("pj_para_wag7","");
		insert("pj_para_weren","No parameter\r\n");
		insert("pj_para_wink1","No1 = Standard parallel\r\n   Intervall : [0 ; 90]\r\n   Default value =50.459776252189812° \r\nFor this projection, only one standard parallel is specified. The other standard parallel is the same latitude with the opposite sign. The parameter estabishes latitude of true scale on central meridian. Not equal-area but if parameter is set to its default value, the total area of the global map is correct.");
		insert("pj_para_wink2","No1 = Standard parallel\r\n   Intervall : [0 ; 90]\r\n   Default value =50.459776252189812° \r\nFor this projection, only one standard parallel is specified. The other standard parallel is the same latitude with the opposite sign. Any latitude may be chosen.");
		insert("pj_para_wintri","");
		// The unit codes 0 to 7 are listed in the same order as in the French text.
		insert("pj_para_post_processing"," No1 = False easting\r\n No2 = False Northing\r\n No3 = Unit scale of start map\r\n No4 = Unit scale of end map\r\n" +
			"   Values :\r\n  0 ==> millimeter\r\n  1 ==> centimeter\r\n  2 ==> meter\r\n  3 ==> kilometer\r\n  4 ==> mile\r\n  5 ==> yard\r\n  6 ==> feet\r\n  7 ==> inch");

		// English descriptions; an entry left empty here returns "" even where the French list has
		// text: pj_comm_eqc has a French description but an empty English one.
		insert("pj_comm_aea","");
		insert("pj_comm_aeqd","");
		insert("pj_comm_airy","");
		insert("pj_comm_aitoff","");
		insert("pj_comm_alsk","");
		insert("pj_comm_apian","");
		insert("pj_comm_august","");
		insert("pj_comm_bacon","");
		insert("pj_comm_bipc","");
		insert("pj_comm_boggs","");
		insert("pj_comm_bonne","");
		insert("pj_comm_cass","");
		insert("pj_comm_cc","");
		insert("pj_comm_cea","J. H. Lambert presented the cylindrical equal area projection in 1772. It preserves scale along the equator.");
		insert("pj_comm_chamb","");
		insert("pj_comm_collg","");
		insert("pj_comm_crast","This is an equal-area and pseudocylindrical projection, and it is mainly used to create sets of themes world map.The other name of this projection is Putnins P4.\r\nCentral Meridian: Straight line half as long as the Equator.\r\nOther Meridians: Equally spaced parabolas intersecting at the poles and concave toward the central meridian.\r\nParallels: Unequally spaced straight parallel lines, perpendicular to the central meridian. Spacing changes very gradually and is greatest near the Equator.\r\nPoles: Points.\r\nSymmetry: About the central meridian or the Equator.\r\n");
		insert("pj_comm_denoy","This is an pseudo-cylindrical projection.\r\nFor a such projection, the parallels are represented by parallel straight lines, and the meridians by curves.\r\n\r\nNo inverse projection.");
		insert("pj_comm_eck1","Mainly used as imaginaition map.\r\nPseudocylindrical projection .\r\nParallels and meridians are straight lines.Scale is preserved for 47°10\' parallels North ans South");
		insert("pj_comm_eck2","Mainly used as imaginaition map.\r\nPseudocylindrical projection .\r\nParallels and meridians are equally spaced straight lines.Scale is preserved for 55°10\' parallels North ans South.");
		insert("pj_comm_eck3","Pseudocylindrical Projection.  The parallels are equally spaced straight lines.  The meridian lines are equidistant elliptic curves.  The meridian lines with +-180° of the central meridian line are half-circles.  The poles and the central meridian line form straight lines as long as the equator.");
		insert("pj_comm_eck4","Mainly used as imaginaition map.\r\nPseudocylindrical projection .\r\nParallels are unequally spaced straight lines which bring closer near poles. Meridians are elliptic arcs equally spaced. Scale is preserved for 40°30\' parallels North ans South.");
		insert("pj_comm_eck5","This pseudo-cylindrical projection is mainly use to create world maps.\r\nParallels are equally spaced straight lines. Meridians are euqually spaced sinusoidal curbs.Scale is preserved for 40°30\' parallels North ans South.");
		insert("pj_comm_eck6","");
		insert("pj_comm_eqc","");
		insert("pj_comm_eqdc","");
		insert("pj_comm_euler","");
		insert("pj_comm_fahey","");
		insert("pj_comm_fouc","");
		insert("pj_comm_fouc_s","Pseudocylindrical projection. The y-axis is based upon a weighted mean of the cylindrical equal-area and the sinusoidal projections.");
		insert("pj_comm_gall","Gall\'s Stereographic Projection is cylindrical, approximatively dating to 1855.\r\n" +
			"Note that because the northern and southern parts of the map are stretched horizontally, the map as a whole was stretched vertically; in this way, while tropical countries are stretched vertically, the map\'s standard parallels, where the stretching is balanced, are at 45 degrees north and south, allowing the temperate countries to be shown well.");
		insert("pj_comm_gins8","This is an pseudo-cylindrical projection.\r\nFor such a projection, the parallels are represented by parallel straight lines, and the meridians by curves.\r\n\r\nNo inverse projection.");
		insert("pj_comm_gn_sinu","");
		insert("pj_comm_gnom","");
		insert("pj_comm_goode","");
		insert("pj_comm_gs48","");
		insert("pj_comm_gs50","");
		insert("pj_comm_hammer","");
		insert("pj_comm_hatano","This is an pseudocylindrical equal-area projection. Scale is true along 40º42\'N and 38º27\'S, and is constant along any parallel but generally not between pairs of parallels equidistant from the Equator. It is free of distortion only along the central meridian at 40º42\'N and 38º27\'S. This projection is not conformal or equidistant.");
		insert("pj_comm_imw_p","");
		insert("pj_comm_kav5","");
		insert("pj_comm_kav7","This Pseudocylindrical projection was described by V. V. Kavraisky.\r\n");
		insert("pj_comm_labrd","");
		insert("pj_comm_laea","");
		insert("pj_comm_lagrng","Polyconic projection with circular meridians and parallels. Not for polar regions. (Lambert 1772, J. L. Lagrange 1779).");
		// The four English Lambert zone texts differ only in the zone name and its bounds, as in
		// the French list.
		insert("pj_comm_lambI","The lawful projection in France is a conformal conic Lambert projection. In the aim to minimize the deteriorations, France has been cut in four areas. This projection correspond to the first area, i.e. area between the 51.30° and 48.15° North parallels.");
		insert("pj_comm_lambII","The lawful projection in France is a conformal conic Lambert projection. In the aim to minimize the deteriorations, France has been cut in four areas. This projection correspond to the second area, i.e. area between the 48.15° and 45.45° North parallels.");
		insert("pj_comm_lambIII","The lawful projection in France is a conformal conic Lambert projection. In the aim to minimize the deteriorations, France has been cut in four areas. This projection correspond to the third area, i.e. area between the 45.45° and 42.30° North parallels.");
		insert("pj_comm_lambIV","The lawful projection in France is a conformal conic Lambert projection. In the aim to minimize the deteriorations, France has been cut in four areas. This projection correspond to the fourth area, i.e. the Corse.");
		insert("pj_comm_lambIIet","The extended Lambert II projection is a conformal conic projection. Contrary to the Lambert I, II, III, IV projections, this one can be applied to the whole France.");
		insert("pj_comm_lamb93","The Lambert 93 projection is a conformal conic projection. It is associated to the new franch geodetic system RGF93.");
		insert("pj_comm_larr","");
		insert("pj_comm_lask","The Laskowski Tri-Optimal Projection is a polyconic projection, is neither conformal or equal-area.This projection has its x and y coordinates calculated as polynomial functions of the latitude and longitude where the coefficients were chosen to minimize the area and shape errors of the projection: that the pole-line circles around to touch itself is an interesting and unusual feature of this projection.\r\n\r\nNo inverse projection");
		insert("pj_comm_lcc","");
		insert("pj_comm_leac","");
		insert("pj_comm_lee_os","");
		insert("pj_comm_loxim","");
		insert("pj_comm_lsat","");
		insert("pj_comm_mbt_fps","");
		insert("pj_comm_mbt_s","");
		insert("pj_comm_mbtfpp","");
		insert("pj_comm_mbtfpq","");
		insert("pj_comm_mbtfps","");
		insert("pj_comm_merc","Initially créeted to display precise raisings with compass for sea transport. This projection has as an additional function to define clearly and precisely all the local forms.\r\nCylindrical projection.\r\nThe meridian lines are parallel the ones with the others and equidistant. The lines of latitude are also parallel but move away the ones compared to the others in direction from the poles. The poles are not displayable.");
		insert("pj_comm_mil_os","");
		insert("pj_comm_mill","Cylindrical projection suggested by Miller (1942) for world map. It is a modified Mercator projection, with no distortion along equator.");
		insert("pj_comm_moll","Carl B Mollweide created this equal area pseudocylindrical projection in 1805. All the parallels are straight lines and all the meridian lines are equidistant elliptic arcs.  The exception is the central meridian line which is a straight line. The poles are points.");
		insert("pj_comm_mpoly","");
		insert("pj_comm_murd1","");
		insert("pj_comm_murd2","");
		insert("pj_comm_murd3","");
		insert("pj_comm_nell","");
		insert("pj_comm_nell_h","");
		insert("pj_comm_nicol","");
		insert("pj_comm_nsper","");
		insert("pj_comm_nzmg","");
		insert("pj_comm_ob_tran","");
		insert("pj_comm_ocea","");
		insert("pj_comm_oea","");
		insert("pj_comm_omerc","");
		insert("pj_comm_ortel","");
		insert("pj_comm_ortho","");
		insert("pj_comm_pconic","");
		insert("pj_comm_poly","A map projections in which the parallels are represented by a system of non-concentric circular arcs with centers lying on the straight line representing the central meridian (Lee 1944). The term was first applied by Hunt, and later extended by Tissot (1881).");
		insert("pj_comm_putp1","The putnins P1 projection is a pseudocylindrical projection. It is Neither Conformal or Equal-area.\r\n R. V. Putnins 1934\r\n");
		insert("pj_comm_putp2","The putnins P2 projection is a pseudocylindrical projection. It is equal-area.\r\n R. V. Putnins 1934\r\n");
		insert("pj_comm_putp3","");
		insert("pj_comm_putp3p","");
		insert("pj_comm_putp4p","The putnins P4\' projection is a pseudocylindrical projection. It is equal-area.\r\n R. V. Putnins 1934\r\n");
		insert("pj_comm_putp5","");
		insert("pj_comm_putp5p","");
		insert("pj_comm_putp6","");
		insert("pj_comm_putp6p","");
		insert("pj_comm_qua_aut","");
		insert("pj_comm_robin","");
		insert("pj_comm_rpoly","");
		insert("pj_comm_sinu","");
		insert("pj_comm_somerc","");
		insert("pj_comm_stere","");
		insert("pj_comm_tcc","");
		insert("pj_comm_tcea","");
		insert("pj_comm_tissot","");
		insert("pj_comm_tmerc","");
		insert("pj_comm_tpeqd","");
		// The parts joined with + form one string before insert receives it, so getLocal returns
		// the whole help text as a single value.
		insert("pj_comm_tpers","That projection gives the same result as a photograph.\r\n" +
			"\r\n" +
			"Choose the meridian (No5), parallel (No4) and rotation (No3) expected. Then choose the distance from the earth (No1) following the size of the map.\r\n" +
			"\r\n" +
			"Parameter No2 for distorsion let you have an oblique view instead of looking strait foward. For example, to have a view of Paris, choose :\r\n" +
			"No1=100000 (100km)\r\n" +
			"No2=20 (try 10 for less distorsion)\r\n" +
			"No3=0\r\n" +
			"No4=43 (latitude of Paris = 48.8)\r\n" +
			"No5=2.3 (longitude of Paris = 2.3)\r\n" +
			"Then zoom on Paris.\r\n" +
			"\r\n" +
			"\r\n" +
			"Note that points on the other side of the world are removed from the map, so surface may become lines.\r\n");
		insert("pj_comm_ups","");
		insert("pj_comm_urm5","");
		insert("pj_comm_urmfps","");
		insert("pj_comm_utm","");
		insert("pj_comm_vandg","");
		insert("pj_comm_vandg2","");
		insert("pj_comm_vandg3","");
		// Under English, getLocal("pj_comm_vandg4") returns this text; the French list holds its
		// own description under the same key.
		insert("pj_comm_vandg4","Van der Grinten IV derived not from a perspective process but from an arbitrary geometric construction on the map plane. It is neither equal-area nor conformal, but intended to look right, in the sense of conveying the notion of a round Earth without departing too much from Mercator\'s familiar shapes. The originality of this projection,is that it\'s bounded by two identical circles.\r\n\r\nNo inverse projection");
		insert("pj_comm_vitk1","");
		insert("pj_comm_wag1","");
		insert("pj_comm_wag2","Wagner II projection. Pseudocylindrical. Neither Conformal or Equal-area. K. H. Wagner(1949)");
		insert("pj_comm_wag3","Wagner III projection. Pseudocylindrical. Neither Conformal or Equal-area. K. H. Wagner(1932)");
		insert("pj_comm_wag4","Wagner IV projection. Pseudocylindrical and equal-area.\r\n K. H. Wagner(1932)");
		insert("pj_comm_wag5","Wagner V projection. Pseudocylindrical. Neither Conformal or Equal-area. K. H. Wagner(1949)");
		insert("pj_comm_wag6","Wagner VI projection. Pseudocylindrical. Neither Conformal or Equal-area. K. H. Wagner(1949)");
		insert("pj_comm_wag7","");
		insert("pj_comm_weren","Werenskiold I projection. This is an equal area and pseudocylindrical projection and was developped in 1944/1945 by Werner Werenskiold.\r\n");
		insert("pj_comm_wink1","Often used for world map, the projection of Winkel I is a pseudo-cylindrical projection which establishes an average of the co-ordinates of cylindrical equidistant and sinusoidal projections. Developed by Oswald Winkel in 1914. Neither conformal or equivalent. Only Applicable to the world map");
		insert("pj_comm_wink2","Pseudocylindrical projection. This projection is an arimethical average of the x and y coordinates of the Sinusoidal and Equidistant Cylindrical projections. Scale is true along the standard parallels and is constant along any parallel and between any pair of parallels equidistant from the Equator. There is no point free of distortion. This projection is not equal-area, conformal, or equidistant.\r\nDeveloped by Oswald Winkel in 1918.");
		insert("pj_comm_wintri","");
		// Last insert of the English list, matching the last key of the French list.
		insert("pj_comm_post_processing","This function modifys the origin point and the scale.\r\n Note: the scale is modify before the shift of X and Y.");
	}
}
}
