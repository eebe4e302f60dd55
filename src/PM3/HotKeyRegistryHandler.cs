/*
 * Stores named hotkey entries in the Windows registry under the current user, in four numbered
 * subkeys that each hold nine Name/Value string pairs. A lazily built singleton opens or creates
 * all four subkeys once and keeps their RegistryKey handles in fields. Every property then reads
 * or writes one value through the handle for its level. Getters fall back to a per-slot default
 * when the value is absent, and to an empty string when the level's key could not be opened.
 * Setters write through at once and do nothing when the key is missing.
 */
using System;
using Microsoft.Win32;

namespace PM3
{
	/// <summary>
	/// Holds one RegistryKey per level, opened in the constructor and kept for the singleton's
	/// lifetime, and maps each level's slots to pairs of string properties. Callers reach it only
	/// through Instance, because the constructor is private.
	/// </summary>
	public class HotKeyRegistryHandler
	{
		#region Data Members
		
		/// <summary>
		/// Handle for subkey 1, used by every Lvl1 property. It is null when creating or opening
		/// the key threw, which makes all of those properties return "" and drop writes.
		/// </summary>
		private RegistryKey _myReg1 = null;
		/// <summary>
		/// Handle for subkey 2, used only by the Lvl2 properties. Null means level 2 is
		/// unavailable.
		/// </summary>
		private RegistryKey _myReg2 = null;
		/// <summary>
		/// Handle for subkey 3, used only by the Lvl3 properties. Null means level 3 is
		/// unavailable.
		/// </summary>
		private RegistryKey _myReg3 = null;
		/// <summary>
		/// Handle for subkey 4, used only by the Lvl4 properties. Null means level 4 is
		/// unavailable.
		/// </summary>
		private RegistryKey _myReg4 = null;
		#endregion

		#region Singleton Members
		/// <summary>
		/// Lock object that serialises the first construction, so two threads racing on Instance
		/// cannot each open their own set of keys.
		/// </summary>
		static object syncRoot = new Object();
		/// <summary>
		/// Marked volatile so that a thread reading it outside the lock sees either null or a fully
		/// constructed instance, never a reference published before the constructor's field writes
		/// finish.
		/// </summary>
		static volatile HotKeyRegistryHandler instance = null;

		/// <summary>
		/// Double-checked lazy singleton. The constructor, and with it every registry open, runs on
		/// the first get; later gets return the same object.
		/// </summary>
		public static HotKeyRegistryHandler Instance
		{
			get {
				// Fast path: once the instance exists, the lock is never taken again.
				if (instance == null) 
				{
					lock (syncRoot)
					{
						// Checked again inside the lock because another thread may have built the
						// instance between the outer check and this point. Without the second
						// check, the constructor could run twice and open a second set of handles.
						if (instance == null)
							instance = new HotKeyRegistryHandler();
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// Opens each level's subkey inside its own try block, so a failure on one level leaves the
		/// other three usable. CreateSubKey creates a missing key together with any missing parent
		/// path and returns it writable, so later SetValue calls need no reopen.
		/// </summary>
		private HotKeyRegistryHandler()
		{
			try
			{
				// Subkey 1 backs all HotKey*Lvl1 properties. Any exception from the open is
				// swallowed in the catch below.
				_myReg1 = Registry.CurrentUser.CreateSubKey(@"Software\DorviVo\PocketMAX4\HotKeys\1");
			}
			catch(Exception)
			{
				// Null marks level 1 as unavailable for the rest of the process, because the
				// constructor never runs again to retry.
				_myReg1 = null;
			}

		
			try
			{
				// Subkey 2 backs the Lvl2 properties. It is attempted even if subkey 1 failed.
				_myReg2 = Registry.CurrentUser.CreateSubKey(@"Software\DorviVo\PocketMAX4\HotKeys\2");
			}
			catch(Exception)
			{
				_myReg2 = null;
			}

		
			try
			{
				// Subkey 3 backs the Lvl3 properties, with the same independent failure handling.
				_myReg3 = Registry.CurrentUser.CreateSubKey(@"Software\DorviVo\PocketMAX4\HotKeys\3");
			}
			catch(Exception)
			{
				_myReg3 = null;
			}

		
			try
			{
				// Subkey 4 backs the Lvl4 properties and is the last open attempted.
				_myReg4 = Registry.CurrentUser.CreateSubKey(@"Software\DorviVo\PocketMAX4\HotKeys\4");
			}
			catch(Exception)
			{
				_myReg4 = null;
			}
		}

		#endregion

		#region HotKey Members

		/// <summary>
		/// Reads and writes the Name1 value of subkey 1. The default passed to GetValue applies
		/// only when the key exists but has no Name1 value. When _myReg1 is null, the empty string
		/// set below is returned instead. Example: a fresh key yields "$JSHOW", while an
		/// unavailable key yields "". The cast requires the stored value to be a string; a value of
		/// another registry kind makes the cast throw InvalidCastException.
		/// </summary>
		public string HotKeyName1Lvl1
		{
			get 
			{
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name1", "$JSHOW");
				return name;
			}
			// Writes at once through the open handle, and SetValue stores a string argument as a
			// string value. When the key is unavailable the assignment is silently dropped, so the
			// next get still returns "". A null value makes SetValue throw ArgumentNullException.
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name1", value);
			}
		}

		/// <summary>
		/// Value1 shares its default with Name1, so on a fresh key slot 1's name and value read as
		/// the same string.
		/// </summary>
		public string HotKeyValue1Lvl1
		{
			get {
				string value= "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value1", "$JSHOW");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value1", value);
			}
		}

		/// <summary>
		/// Slot 2 on level 1. As with slot 1, its name and value default to the same string.
		/// </summary>
		public string HotKeyName2Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name2", "$JI");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl1
		{
			get {
				string value = "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value2", "$JI");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value2", value);
			}
		}

		/// <summary>
		/// Slot 3 follows the same rule: name and value share one default.
		/// </summary>
		public string HotKeyName3Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name3", "$JK");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl1
		{
			get {
				string value = "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value3", "$JK");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value3", value);
			}
		}

		/// <summary>
		/// Slot 4 is the last level-1 slot whose defaults are not placeholders. From slot 5 on, the
		/// defaults are "Empty" and "".
		/// </summary>
		public string HotKeyName4Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name4", "$JAPP");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl1
		{
			get {
				string value = "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value4", "$JAPP");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value4", value);
			}
		}

		/// <summary>
		/// From slot 5 on, an unset name reads as the literal "Empty" and an unset value as "", the
		/// same pattern used by every slot on levels 2 to 4. Example: a fresh subkey 1 gives Name5
		/// = "Empty" and Value5 = "". An unavailable subkey 1 gives "" for both, so only the name
		/// tells the two cases apart.
		/// </summary>
		public string HotKeyName5Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name5", "Empty");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name5", value);
			}
		}

		/// <summary>
		/// The default is the empty string, which is also what an unavailable key returns. A caller
		/// therefore cannot tell an unset slot from a missing level by this value alone.
		/// </summary>
		public string HotKeyValue5Lvl1
		{
			get {
                string value="";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value5", "");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value5", value);
			}
		}

		/// <summary>
		/// Slot 6 behaves like slot 5: "Empty" for an unset name, "" for an unset value.
		/// </summary>
		public string HotKeyName6Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name6", "Empty");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl1
		{
			get {
				string value = "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value6", "");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name7", "Empty");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl1
		{
			get {
				string value = "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value7", "");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value7", value);
			}
		}

		public string HotKeyName8Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name8", "Empty");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl1
		{
			get {
				string value = "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value8", "");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value8", value);
			}
		}

		/// <summary>
		/// Slot 9 is the highest slot on any level. Each level's accessors cover Name1 to Name9 and
		/// Value1 to Value9.
		/// </summary>
		public string HotKeyName9Lvl1
		{
			get {
                string name = "";
				if(_myReg1 != null)
					name = (string)_myReg1.GetValue("Name9", "Empty");
				return name;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Name9", value);
			}
		}

		/// <summary>
		/// Last level-1 accessor. All eighteen level-1 properties depend on _myReg1 alone.
		/// </summary>
		public string HotKeyValue9Lvl1
		{
			get {
				string value = "";
				if(_myReg1 != null)
					value = (string)_myReg1.GetValue("Value9", "");
				return value;
			}
			set {
				if(_myReg1 != null)
					_myReg1.SetValue("Value9", value);
			}
		}

		/// <summary>
		/// Level 2 properties use _myReg2 with the same value names as level 1. The names do not
		/// clash because each level is a separate subkey. Every level-2 slot defaults to "Empty"
		/// for the name and "" for the value.
		/// </summary>
		public string HotKeyName1Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name1", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name1", value);
			}
		}

		/// <summary>
		/// Reads Value1 from subkey 2, not subkey 1, even though the value name matches
		/// HotKeyValue1Lvl1. A write here leaves level 1 unchanged.
		/// </summary>
		public string HotKeyValue1Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value1", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value1", value);
			}
		}

		public string HotKeyName2Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name2", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value2", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value2", value);
			}
		}

		public string HotKeyName3Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name3", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value3", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value3", value);
			}
		}

		public string HotKeyName4Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name4", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value4", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value4", value);
			}
		}

		public string HotKeyName5Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name5", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name5", value);
			}
		}

		public string HotKeyValue5Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value5", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value5", value);
			}
		}

		public string HotKeyName6Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name6", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value6", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name7", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value7", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value7", value);
			}
		}

		public string HotKeyName8Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name8", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value8", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value8", value);
			}
		}

		/// <summary>
		/// Last level-2 name. As on every level, an empty string means either an unavailable key or
		/// a value explicitly set to "".
		/// </summary>
		public string HotKeyName9Lvl2
		{
			get {
                string name = "";
				if(_myReg2 != null)
					name = (string)_myReg2.GetValue("Name9", "Empty");
				return name;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Name9", value);
			}
		}

		public string HotKeyValue9Lvl2
		{
			get {
				string value = "";
				if(_myReg2 != null)
					value = (string)_myReg2.GetValue("Value9", "");
				return value;
			}
			set {
				if(_myReg2 != null)
					_myReg2.SetValue("Value9", value);
			}
		}

		/// <summary>
		/// Level 3 repeats the level-2 pattern against _myReg3. If subkey 3 failed to open, all
		/// eighteen level-3 properties return "" and ignore writes, while the other levels keep
		/// working.
		/// </summary>
		public string HotKeyName1Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name1", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name1", value);
			}
		}

		/// <summary>
		/// Value1 on subkey 3. Reading it never touches subkeys 1, 2 or 4.
		/// </summary>
		public string HotKeyValue1Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value1", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value1", value);
			}
		}

		public string HotKeyName2Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name2", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value2", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value2", value);
			}
		}

		public string HotKeyName3Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name3", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value3", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value3", value);
			}
		}

		public string HotKeyName4Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name4", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value4", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value4", value);
			}
		}

		public string HotKeyName5Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name5", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name5", value);
			}
		}

		public string HotKeyValue5Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value5", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value5", value);
			}
		}

		public string HotKeyName6Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name6", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value6", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name7", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value7", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value7", value);
			}
		}

		public string HotKeyName8Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name8", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value8", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value8", value);
			}
		}

		public string HotKeyName9Lvl3
		{
			get {
                string name = "";
				if(_myReg3 != null)
					name = (string)_myReg3.GetValue("Name9", "Empty");
				return name;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Name9", value);
			}
		}

		public string HotKeyValue9Lvl3
		{
			get {
				string value = "";
				if(_myReg3 != null)
					value = (string)_myReg3.GetValue("Value9", "");
				return value;
			}
			set {
				if(_myReg3 != null)
					_myReg3.SetValue("Value9", value);
			}
		}

		/// <summary>
		/// Level 4 repeats the same pattern against _myReg4, with "Empty" name defaults and ""
		/// value defaults.
		/// </summary>
		public string HotKeyName1Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name1", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name1", value);
			}
		}

		/// <summary>
		/// Value1 on subkey 4. Its result is independent of the same-named value on the other three
		/// levels.
		/// </summary>
		public string HotKeyValue1Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value1", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value1", value);
			}
		}

		public string HotKeyName2Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name2", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name2", value);
			}
		}

		public string HotKeyValue2Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value2", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value2", value);
			}
		}

		public string HotKeyName3Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name3", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name3", value);
			}
		}

		public string HotKeyValue3Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value3", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value3", value);
			}
		}

		public string HotKeyName4Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name4", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name4", value);
			}
		}

		public string HotKeyValue4Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value4", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value4", value);
			}
		}

		public string HotKeyName5Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name5", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name5", value);
			}
		}

		public string HotKeyValue5Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value5", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value5", value);
			}
		}

		public string HotKeyName6Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name6", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name6", value);
			}
		}

		public string HotKeyValue6Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value6", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value6", value);
			}
		}

		public string HotKeyName7Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name7", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name7", value);
			}
		}

		public string HotKeyValue7Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value7", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value7", value);
			}
		}

		public string HotKeyName8Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name8", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name8", value);
			}
		}

		public string HotKeyValue8Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value8", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value8", value);
			}
		}

		/// <summary>
		/// Name9 on subkey 4 is the last name slot. Writing it creates the value if it is absent,
		/// because the key was opened writable.
		/// </summary>
		public string HotKeyName9Lvl4
		{
			get {
                string name = "";
				if(_myReg4 != null)
					name = (string)_myReg4.GetValue("Name9", "Empty");
				return name;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Name9", value);
			}
		}

		/// <summary>
		/// Last accessor. The four levels together expose seventy-two properties, eighteen per
		/// subkey, all reading and writing strings.
		/// </summary>
		public string HotKeyValue9Lvl4
		{
			get {
				string value = "";
				if(_myReg4 != null)
					value = (string)_myReg4.GetValue("Value9", "");
				return value;
			}
			set {
				if(_myReg4 != null)
					_myReg4.SetValue("Value9", value);
			}
		}

		#endregion
	}
}
