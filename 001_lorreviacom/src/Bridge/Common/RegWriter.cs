/*
 * Stores values under the registry key that the base class opens, and every constructor passes
 * true so that key is open for writing. Numbers and bools are written as their ToString text in
 * the current culture, so they are read back by parsing. Strings go in as they are, or converted
 * first. Delete removes a value by name.
 */
using System;
using Microsoft.Win32;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// reg write class..
	/// </summary>
	public class RegWriter : RegBase
	{
		// constructor
		public RegWriter(RegTypeCode inRegType) : base(inRegType, true)
		{
		}
		public RegWriter(RegTypeCode inRegType, string inSystemCD) : base(inRegType, inSystemCD, true)
		{
		}
		public RegWriter(RegTypeCode inRegType, string inSystemCD, string inModuleCD) : base(inRegType, inSystemCD, inModuleCD, true)
		{
		}

		// common save..
		public void SaveString(string inKey, string inValue)
		{
			// SetValue with a string argument stores a string value, creating the name if it is
			// absent or overwriting it if present.
			RegistryKey.SetValue(inKey, inValue);
		}

		public void SaveBase64ExtensionString(string inKey, string inValue)
		{
			// What is stored is the converted text, not inValue, so reading it back needs the
			// reverse conversion.
			inValue = ConvertMethod.String2Base64Extension(inValue);
			RegistryKey.SetValue(inKey, inValue);
		}

		public void SaveInt(string inKey, int inValue)
		{
			// The integer is stored as text, not as a numeric registry value, so a reader has to
			// parse it.
			RegistryKey.SetValue(inKey, inValue.ToString());
		}

		public void SaveLong(string inKey, long inValue)
		{
			RegistryKey.SetValue(inKey, inValue.ToString());
		}

		public void SaveDecimal(string inKey, decimal inValue)
		{
			// Decimal and floating ToString follow the current culture, so the decimal separator
			// in the stored text depends on the thread's culture at save time.
			RegistryKey.SetValue(inKey, inValue.ToString());
		}
		public void SaveUint(string inKey, uint inValue)
		{
			RegistryKey.SetValue(inKey, inValue.ToString());
		}

		public void SaveUlong(string inKey, ulong inValue)
		{
			RegistryKey.SetValue(inKey, inValue.ToString());
		}

		public void SaveSingle(string inKey, Single inValue)
		{
			RegistryKey.SetValue(inKey, inValue.ToString());
		}

		public void SaveDouble(string inKey, double inValue)
		{
			RegistryKey.SetValue(inKey, inValue.ToString());
		}

		public void SaveUTCDateTime(string inKey, UTCDateTime inValue)
		{
			// Only the object's SaveDateTime property is written, not the object itself.
			RegistryKey.SetValue(inKey, inValue.SaveDateTime);
		}

		public void SaveBool(string inKey, bool inValue)
		{
			RegistryKey.SetValue(inKey, inValue.ToString());
		}

		public void Delete(string inKey)
		{
			// Passing false means a missing value name is ignored instead of raising an exception.
			RegistryKey.DeleteValue(inKey, false);
		}
	}
}
