/*
 * Reads and writes one application's settings under a single HKEY_LOCAL_MACHINE registry key,
 * using the static Registry.GetValue and SetValue helpers. The path getters append "/" to a stored
 * folder name, or to a default one. Four numbered "RegKey" slots and a trial number can be written
 * and read back. The class keeps no state beyond constant names, so its calls need no particular
 * order.
 */
using System;
using Microsoft.Win32;

namespace RegistryLib
{
	public class RegistryClass
	{
		private const string	REG_HK_LM					= @"HKEY_LOCAL_MACHINE";
		private const string	REG_SOFTWARE				= @"SOFTWARE";
		private const string	REG_DRAVANOR				= @"DravaNor";
		private const string	REG_BJMASTER				= @"Sam Carter BlackJack";
		private const string	REG_ART_PATH				= @"ArtPath";
		private const string	REG_ART_PATH_DEFAULT		= @"ART";
		private const string	REG_SOUND_PATH				= @"SoundPath";
		private const string	REG_SOUND_PATH_DEFAULT		= @"SOUNDS";
		private const string	REG_DATA_PATH				= @"DataPath";
		private const string	REG_DATA_PATH_DEFAULT		= @"DATA";
		private const string	REG_TRIAL_KEY				= @"TPPerformanceData";
		private const string	REG_TRIAL_KEY_DEFAULT		= @"";
		private const string	REG_REGISTERED_KEY			= @"RegKey";
		private const string	REG_REGISTERED_KEY_DEFAULT	= @"";
		private const string	REG_DEFAULT_PATH			= @"DefaultPath";
		private const string	REG_DEFAULT_PATH_DEFAULT	= @"";

		/// <summary>
		/// The static Registry.GetValue and SetValue helpers take a full path that starts with the
		/// hive name, so the key is built as one constant string.
		/// </summary>
		private const string	strRegKeyName				= REG_HK_LM + "\\" + REG_SOFTWARE + "\\" + REG_DRAVANOR + "\\" + REG_BJMASTER;

		public RegistryClass()
		{
		}

		public string GetDefaultAppPath()
		{
			string strArtPath = (string)Microsoft.Win32.Registry.GetValue(strRegKeyName, REG_DEFAULT_PATH, REG_DEFAULT_PATH_DEFAULT);
			// The trailing separator lets callers append a file name directly. If the whole key is
			// missing, GetValue returns null and the result is just "/".
			strArtPath += "/";
			return strArtPath;
		}

		/// <summary>
		/// Slots are named by appending the index, so nKey 2 reads "RegKey2". An index outside 0 to
		/// 3 gives "", and a missing key gives null.
		/// </summary>
		public string GetRegisteredKeyData(int nKey)
		{
			if (nKey > 3 || nKey < 0)
			{
				return "";
			}
			string strRegKey = string.Format("{0}{1}",REG_REGISTERED_KEY,nKey);
			string strData = (string)Microsoft.Win32.Registry.GetValue(strRegKeyName, strRegKey, REG_REGISTERED_KEY_DEFAULT);
			return strData;
		}

		public bool SetRegisteredKeyData(string strData,int nKey)
		{
			if (nKey > 3 || nKey < 0)
			{
				return false;
			}
			string strRegKey = string.Format("{0}{1}",REG_REGISTERED_KEY,nKey);
			// SetValue creates the key when it is absent, and the method returns true once the
			// write call returns.
			Microsoft.Win32.Registry.SetValue(strRegKeyName, strRegKey, strData);
			return true;
		}
		public long GetTrialData()
		{
			long lTrialData = 0;
			// An absent value yields "" and the result stays 0. An absent key yields null, which
			// Convert.ToInt64 also turns into 0.
			string strData = (string)Microsoft.Win32.Registry.GetValue(strRegKeyName, REG_TRIAL_KEY, REG_TRIAL_KEY_DEFAULT);
			if (REG_TRIAL_KEY_DEFAULT != strData)
			{
				lTrialData = Convert.ToInt64(strData);
			}
			return lTrialData;
		}

		public bool SetTrialData(long nData)
		{
			// A long is not an Int32, so SetValue stores its text form, for example 42 as "42".
			// That is why GetTrialData reads a string and parses it.
			Microsoft.Win32.Registry.SetValue(strRegKeyName, REG_TRIAL_KEY, nData);
			return true;
		}

		public string GetArtPath()
		{
			// Without an ArtPath value, or without the key (GetValue then returns null), this gives
			// the relative "ART/".
			string strArtPath = (string)Microsoft.Win32.Registry.GetValue(strRegKeyName, REG_ART_PATH, REG_ART_PATH_DEFAULT) ?? REG_ART_PATH_DEFAULT;
			strArtPath += "/";
			return strArtPath;
		}

		public string GetSoundPath()
		{
			string strSoundPath= (string)Microsoft.Win32.Registry.GetValue(strRegKeyName, REG_SOUND_PATH, REG_SOUND_PATH_DEFAULT) ?? REG_SOUND_PATH_DEFAULT;
			strSoundPath += "/";
			return strSoundPath;
		}
		
		public string GetDataPath()
		{
			// This follows the same pattern as GetArtPath and yields "DATA/" when nothing is
			// stored.
			string strDataPath= (string)Microsoft.Win32.Registry.GetValue(strRegKeyName, REG_DATA_PATH, REG_DATA_PATH_DEFAULT) ?? REG_DATA_PATH_DEFAULT;
			strDataPath += "/";
			return strDataPath;
		}
	}
}
