/*
 * Generates a 10-by-3 grid of random eight-letter keys and uses each key as a DES key to encrypt a
 * numbered copy of a message. It saves both the key grid and the ciphertext grid to disk with
 * BinaryFormatter. LicClass drives the work: GenerateKeyArray fills its LicIOClass,
 * EncryptMessageWithArrayKeys reads those keys back and stores each result in its EncIOClass, and
 * the Serialize and Deserialize methods write or reload those two holders. Decryption sets the
 * shared key field first, then accepts the plain text only if it begins with a digit, the slot
 * number prepended during encryption. LicTypeBinder maps only the two holder type names when
 * reading and throws for any other name.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace LicLib
{
  public class LicClass
  {
    public LicIOClass lioC;
    public EncIOClass eioC;
    /// <summary>
    /// Supplies the application folder that EncData.dat is written to and read from.
    /// </summary>
    private RegistryLib.RegistryClass rRc;

    /// <summary>
    /// Fixed 8-byte IV used by every DES encryptor and decryptor in this class, so ciphertext from
    /// one method can be read by another with the same key.
    /// </summary>
    private byte[] g_blIV = { 0x9, 0x64, 0x14, 0x63, 0x2B, 0x36, 0x6, 0xF3 };
    /// <summary>
    /// Current DES key, replaced by SetDesKeyByte; Encrypt and Decrypt use whatever was set last,
    /// so the key must be set before each call, and DES needs it to be 8 bytes long.
    /// </summary>
    private byte[] g_bKey = new byte[8];

    public LicClass()
    {
      lioC = new LicIOClass();
      eioC = new EncIOClass();
      rRc = new RegistryLib.RegistryClass();
    }
    /// <summary>
    /// Copies the key at slot nCount, column nKeyNum into bxKeys, which must hold 8 bytes; returns
    /// true whatever LicIOClass reports.
    /// </summary>
    public bool GetGeneratedKey(int nCount, int nKeyNum, ref byte[] bxKeys)
    {
      lioC.GetLicKey(nCount, nKeyNum, ref bxKeys);
      return (true);
    }

    public int GetGetEncryptMessageSize(int nEncMessPos)
    {
      return (eioC.GetGetEncryptMessageSize(nEncMessPos));
    }

    public bool GetEncryptedMessage(int nCount, int nKeyCount, ref byte[] bxKeys, ref int nxMessSize)
    {
      eioC.GetEncryptMessage(nCount, nKeyCount, ref bxKeys, ref nxMessSize);
      return (true);
    }

    /// <summary>
    /// Writes the whole EncIOClass to EncData.dat under the application path; serialization errors
    /// are logged and rethrown.
    /// </summary>
    public void SerializeEnc()
    {
      string strPath = string.Format("{0}/{1}", rRc.GetDefaultAppPath(), "EncData.dat");
      FileStream fs = new FileStream(strPath, FileMode.OpenOrCreate);
      BinaryFormatter formatter = new BinaryFormatter();
      try
      {
        formatter.Serialize(fs, eioC);
      }
      catch (SerializationException e)
      {
        Console.WriteLine("Failed to serialize. Reason: " + e.Message);
        throw;
      }
      finally
      {
        fs.Close();
      }
      fs.Close();
    }
    /// <summary>
    /// Returns true only when the file exists; any exception from FileInfo, such as a malformed
    /// path, also gives false.
    /// </summary>
    public bool CheckFile(string strFileName)
    {
      bool bRet = true;
      try
      {
        FileInfo fStat = new FileInfo(strFileName);
        if (fStat.Exists)
        {
          bRet = true;
        }
        else
        {
          bRet = false;
        }

      }
      catch (Exception)
      {
        bRet = false;
      }
      return (bRet);
    }



    /// <summary>
    /// Returns false and leaves eioC unchanged when EncData.dat is missing; otherwise replaces eioC
    /// with the stored object and returns true.
    /// </summary>
    public bool DeserializeEnc()
    {

      // Construct a BinaryFormatter and use it 
      // to deserialize the data from the stream.
      string strPath = string.Format("{0}/{1}", rRc.GetDefaultAppPath(), "EncData.dat");
      bool bResult = false;
      bResult = (CheckFile(strPath));

      if (bResult == false)
      {
        return (bResult);
      }
      FileStream fs = new FileStream(strPath, FileMode.Open);
      try
      {
        BinaryFormatter formatter = new BinaryFormatter();
        // Restricts the type names the formatter will resolve to the two holder classes.
        formatter.Binder = new LicTypeBinder();
        eioC = (EncIOClass)formatter.Deserialize(fs);
      }
      catch (SerializationException e)
      {
        Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
        throw;
      }
      finally
      {
        fs.Close();
      }
      return (bResult);
    }

    /// <summary>
    /// Writes the key grid to License.dat in the current working directory, not the application
    /// path used for EncData.dat.
    /// </summary>
    public void SerializeLic()
    {
      FileStream fs = new FileStream(@"License.dat", FileMode.OpenOrCreate);
      BinaryFormatter formatter = new BinaryFormatter();
      try
      {
        formatter.Serialize(fs, lioC);
      }
      catch (SerializationException e)
      {
        Console.WriteLine("Failed to serialize. Reason: " + e.Message);
        throw;
      }
      finally
      {
        fs.Close();
      }
      fs.Close();
    }

    /// <summary>
    /// Reads all 30 keys and turns each into its 8 ASCII letters, then hands the grid to
    /// WriteFileName; one buffer is reused for every key.
    /// </summary>
    public void OutputKeyTxt()
    {
      string[,] strLines = new string[10, 3];
      byte[] bTemp = new byte[8];

      for (int x = 0; x < 3; x++)
      {
        for (int y = 0; y < 10; y++)
        {
          GetGeneratedKey(y, x, ref bTemp);
          strLines[y, x] = (ConvertByteArrayToStringAnsi(bTemp));
        }
      }

      WriteFileName(@"LicenseLines.txt", strLines);
    }
    /// <summary>
    /// Deletes and rewrites the file column by column, ten lines per column, each as "column:key",
    /// for example "0:QWERTYUI", echoing each line to the console; any exception returns false.
    /// </summary>
    public bool WriteFileName(string strFile, string[,] strLines)
    {
      string strLine = "";
      try
      {
        File.Delete(strFile);
        using (StreamWriter sw = new StreamWriter(strFile))
        {
          for (int x = 0; x < 3; x++)
          {
            for (int y = 0; y < 10; y++)
            {
              strLine = (string.Format("{0}:{1}", x, strLines[y, x]));
              sw.WriteLine(strLine);
              Console.WriteLine(strLine);
            }
          }
        }
      }
      catch (Exception e)
      {
        Console.WriteLine("The file could not be writen too:");
        Console.WriteLine(e.Message);
        return (false);
      }

      return (true);
    }

    /// <summary>
    /// Replaces lioC with the grid stored in License.dat; only SerializationException is caught, so
    /// a missing file throws to the caller.
    /// </summary>
    public void DeserializeLic()
    {

      // Construct a BinaryFormatter and use it 
      // to deserialize the data from the stream.
      try
      {
        FileStream fs = new FileStream(@"License.dat", FileMode.Open);
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Binder = new LicTypeBinder();
        lioC = (LicIOClass)formatter.Deserialize(fs);
        fs.Close();
      }
      catch (SerializationException e)
      {
        Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
        throw;
      }
    }
    /// <summary>
    /// Fills all 3 columns of 10 slots with fresh random keys and returns 10, the slot count of the
    /// last column rather than 30. SetLicKey stops accepting after 30 stores, so calling this again
    /// on the same LicIOClass changes nothing.
    /// </summary>
    public int GenerateKeyArray()
    {
      byte[] bKeyTemp = new byte[8];
      int nGen = 0;
      for (int y = 0; y < 3; y++)
      {
        nGen = 0;
        while (nGen < 10)
        {
          GenerateRandomStringKey(ref bKeyTemp);
          lioC.SetLicKey(nGen, y, bKeyTemp);
          nGen++;
        }
      }
      return (nGen);
    }

    /// <summary>
    /// Takes the first character's code and subtracts 48, the code of '0', so "7:ABC" gives 7; a
    /// first character with code 0 returns 0, and an empty string throws.
    /// </summary>
    public int FindNumberFromKey(string strMess)
    {
      int n32 = 0;
      try
      {
        char c = Convert.ToChar(strMess[0]);
        n32 = Convert.ToInt32(c);
        if (n32 > 0)
        {
          n32 -= 48;
        }
      }
      catch (System.OverflowException)
      {
        System.Console.WriteLine(
            "Overflow in double to int conversion.");
      }
      return (n32);
    }

    /// <summary>
    /// Installs the key and decrypts; true only when the recovered line starts with a digit.
    /// </summary>
    public bool DecryptMessageFromKeys(byte[] bKey, byte[] bEncMess, ref string strMess)
    {
      bool bRet = false;
      SetDesKeyByte(bKey);
      bRet = (Decrypt(bEncMess, ref strMess));
      return (bRet);
    }

    /// <summary>
    /// For each column x and slot gen, prefixes the slot number, so slot 3 and "ABC" becomes
    /// "3:ABC", encrypts it under key (gen, x) and stores the result. With padding, ciphertext fits
    /// the 64-byte store only if "gen:", the message and the newline total at most 63 bytes. g_bKey
    /// is left holding the last key used.
    /// </summary>
    public int EncryptMessageWithArrayKeys(string strMess)
    {
      string strNew = "";
      byte[] btEncrpt = new byte[64];
      byte[] bKey = new byte[8];

      int gen = 0;
      int nSize = 0;
      for (int x = 0; x < 3; x++)
      {
        gen = 0;
        while (gen < 10)
        {
          strNew = string.Format("{0}:{1}", gen, strMess);

          lioC.GetLicKey(gen, x, ref bKey);

          SetDesKeyByte(bKey);

          Encrypt(strNew, ref btEncrpt, ref nSize);
          eioC.SetEncryptMessage(gen, x, btEncrpt, nSize);
          gen++;
        }
      }
      return (gen);
    }

    /// <summary>
    /// Uses the ASCII bytes of the string as the key, so it suits only an 8-character string.
    /// </summary>
    public void SetDesKeyString(string strTemp)
    {
      byte[] bKey = new byte[64];
      bKey = Encoding.ASCII.GetBytes(strTemp);
      SetDesKeyByte(bKey);
    }
    public void SetDesKeyByte(byte[] blKeyTemp)
    {
      g_bKey = blKeyTemp;
    }

    /// <summary>
    /// Builds 8 uppercase letters from cryptographic random bytes. Bytes of 234 or more are redrawn
    /// because 234 is 9 times 26, so every letter has equal odds; byte 100 gives 100 % 26 = 22,
    /// plus 65, which is 'W'. blTemp is replaced with a new array holding the letters.
    /// </summary>
    public string GenerateRandomStringKey(ref byte[] blTemp)
    {
      string strRan = "";
      byte[] blRand = new byte[8];
      byte[] blOne = new byte[1];

      System.Threading.Thread.Sleep(25);
      RNGCryptoServiceProvider ran = new RNGCryptoServiceProvider();

      for (int x = 0; x < 8; x++)
      {
        do
        {
          ran.GetBytes(blOne);
        }
        while (blOne[0] >= 234);
        blRand[x] = (byte)((blOne[0] % 26) + 65);
        strRan += Convert.ToChar(blRand[x]);
      }
      blTemp = blRand;
      return (strRan);
    }

    /// <summary>
    /// Writes the text plus a newline through DES into memory; closing the writer and the
    /// CryptoStream flushes the final padded block before the bytes are read. Returns true or
    /// rethrows.
    /// </summary>
    public bool Encrypt(string PlainText, ref byte[] buffer, ref int nByteCount)
    {
      MemoryStream ms = new MemoryStream();
      try
      {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        ICryptoTransform desEncrypt = des.CreateEncryptor(g_bKey, g_blIV);
        CryptoStream cs = new CryptoStream(ms, desEncrypt, CryptoStreamMode.Write);

        // Create a StreamWriter for easy writing to the 
        // stream.
        StreamWriter sw = new StreamWriter(cs);
        // Write to the StreamWriter - this writes to the 
        // CryptoStream - wich in turns is persisted in 
        // the memorystream.
        sw.WriteLine(PlainText);
        // Then simply close the writer and use the
        // memorystream to retrieve the underlying buffer.
        sw.Close();
        cs.Close();
        // Must follow the CryptoStream close, or the last block would be missing from the buffer.
        buffer = ms.ToArray();
        nByteCount = buffer.GetLength(0);
      }
      catch (Exception e)
      {
        Console.WriteLine("Encrypt. Reason: " + e.Message);
        throw;
      }
      finally
      {
        ms.Close();

      }

      return (true);
    }

    /// <summary>
    /// Reads the first line of plain text; on any exception it substitutes "Decryption Error.",
    /// which fails validation.
    /// </summary>
    public bool Decrypt(byte[] CypherText, ref string srtDecryptVal)
    {
      bool bRet = true;

      MemoryStream ms = new MemoryStream(CypherText);
      try
      {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        ICryptoTransform desDecrypt = des.CreateDecryptor(g_bKey, g_blIV);
        CryptoStream cs = new CryptoStream(ms, desDecrypt, CryptoStreamMode.Read);

        // Create a StreamReader for easy reading.
        StreamReader sr = new StreamReader(cs);
        // Let the streamreader treat the cryptostream as
        // any other stream and read the plain text.
        srtDecryptVal = sr.ReadLine();
        sr.Close();
        cs.Close();

      }
      catch (Exception e)
      {
        Console.WriteLine("Decrypt. Reason: " + e.Message);
        srtDecryptVal = "Decryption Error.";
        bRet = false;
      }
      finally
      {
        // Close the memory stream and check the decrypted code.
        ms.Close();
        // Overwrites bRet in every case, so the result depends only on whether the text starts
        // with a digit.
        bRet = ValidateDecKeyCode(srtDecryptVal);
      }
      return (bRet);
    }
    /// <summary>
    /// False for an empty string; otherwise true only when the first character is an ASCII digit 0
    /// to 9.
    /// </summary>
    private bool ValidateDecKeyCode(string strIn)
    {
      if (strIn == "")
      {
        return false;
      }
      else
      {
        string strFirst = Convert.ToString(strIn[0]);
        System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"[^0-9]");

        return (!re.IsMatch(strFirst));
      }
    }
    /// <summary>
    /// ASCII decoding, one character per byte, as used for the letter keys.
    /// </summary>
    public string ConvertByteArrayToStringAnsi(byte[] b)
    {
      ASCIIEncoding e = new ASCIIEncoding();
      return e.GetString(b);
    }
    /// <summary>
    /// UTF-16 little-endian, two bytes per character, matching ConvertStringToByteArray.
    /// </summary>
    public string ConvertByteArrayToString(byte[] b)
    {
      UnicodeEncoding e = new UnicodeEncoding();
      return e.GetString(b);
    }

    public byte[] ConvertStringToByteArray(string s)
    {
      UnicodeEncoding e = new UnicodeEncoding();
      return e.GetBytes(s);
    }
    /// <summary>
    /// Decrypts EncryptedFile.txt from the working directory with the current key, reads it as
    /// UTF-16 and returns its first line; crypto and access errors are logged and give an empty
    /// string, while other errors propagate.
    /// </summary>
    public string DecryptStringtoFile()
    {
      string strRet = "";
      // Create a file stream to read the encrypted file back.
      try
      {
        FileStream fStreamIn = new FileStream("EncryptedFile.txt",
           FileMode.Open, FileAccess.Read);

        // Create a new DES crypto provider.
        DESCryptoServiceProvider desCrypto =
                    new DESCryptoServiceProvider();
        ICryptoTransform desDecrypt = desCrypto.CreateDecryptor(g_bKey, g_blIV);
        CryptoStream cs = new CryptoStream(fStreamIn, desDecrypt, CryptoStreamMode.Read);

        // Create a StreamReader for easy reading.
        StreamReader srDecrypted = new StreamReader(cs, new UnicodeEncoding());

        strRet = srDecrypted.ReadLine();
      }
      catch (CryptographicException e)
      {
        Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
      }
      catch (UnauthorizedAccessException e)
      {
        Console.WriteLine("A file error occurred: {0}", e.Message);
      }
      return (strRet);
    }

    /// <summary>
    /// Overwrites EncryptedFile.txt with the DES encryption of the UTF-16 bytes of strData, with no
    /// newline added; DecryptStringtoFile reads it back with the same key.
    /// </summary>
    public void EncryptStringtoFile(string strData)
    {
      try
      {
        // Create a file stream for the file that will store 
        // the encrypted data.
        FileStream fStreamOut = new FileStream("EncryptedFile.txt",
           FileMode.Create, FileAccess.Write);

        byte[] data = ConvertStringToByteArray(strData);

        // Create a new DES crypto provider.
        DESCryptoServiceProvider desCrypto =
                    new DESCryptoServiceProvider();
        ICryptoTransform desEncrypt = desCrypto.CreateEncryptor(g_bKey, g_blIV);
        CryptoStream cs = new CryptoStream(fStreamOut, desEncrypt, CryptoStreamMode.Write);

        cs.Write(data, 0, data.Length);
        cs.Close();
      }
      catch (CryptographicException e)
      {
        Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
      }
      catch (UnauthorizedAccessException e)
      {
        Console.WriteLine("A file error occurred: {0}", e.Message);
      }
    }
  }

  internal sealed class LicTypeBinder : SerializationBinder
  {
    /// <summary>
    /// Ignores the assembly name and matches on full type name alone.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName)
    {
      if (typeName == typeof(LicIOClass).FullName)
      {
        return typeof(LicIOClass);
      }
      if (typeName == typeof(EncIOClass).FullName)
      {
        return typeof(EncIOClass);
      }
      throw new SerializationException("Unexpected type in data file: " + typeName);
    }
  }

  /// <summary>
  /// Holds a 10-slot by 3-column grid of 8-byte keys. A zero byte marks the end of a key in both
  /// directions, so a shorter key leaves the remaining bytes of the slot or caller's buffer
  /// untouched.
  /// </summary>
  [Serializable()]
  public class LicIOClass
  {
    private const int MAX_ENCRYPTED_KEY_CHARS = 8;
    private const int MAX_LICENSE_KEYS = 10;
    private const int MAX_ENCRPYT_MESSAGE = 10;
    private const int MAX_KEYS = 3;

    /// <summary>
    /// Counts successful SetLicKey calls; once it reaches 30 every later store is refused, even to
    /// a slot already written.
    /// </summary>
    private int nLicKeyCounts;
    private byte[,,] bLicKeys = new byte[MAX_LICENSE_KEYS, MAX_KEYS, MAX_ENCRYPTED_KEY_CHARS];

    public LicIOClass()
    {
      nLicKeyCounts = 0;
    }

    /// <summary>
    /// Copies bytes up to the first zero into bLocalKey, which must hold 8 bytes.
    /// </summary>
    public bool GetLicKey(int nKeyPos, int nKeyNum, ref byte[] bLocalKey)
    {
      if (nKeyPos > MAX_LICENSE_KEYS || nKeyPos < 0)
      {
        return (false);
      }
      if (nKeyNum > MAX_KEYS || nKeyNum < 0)
      {
        return (false);
      }
      for (int x = 0; x < MAX_ENCRYPTED_KEY_CHARS; x++)
      {
        if (bLicKeys[nKeyPos, nKeyNum, x] == 0)
        {
          break;
        }
        bLocalKey[x] = bLicKeys[nKeyPos, nKeyNum, x];
      }
      return (true);
    }

    /// <summary>
    /// Copies bLocalKey up to its first zero byte, then counts the store.
    /// </summary>
    public bool SetLicKey(int nKeyPos, int nKeyNum, byte[] bLocalKey)
    {
      if (nKeyPos > MAX_LICENSE_KEYS || nKeyPos < 0)
      {
        return (false);
      }
      if (nLicKeyCounts >= MAX_LICENSE_KEYS * MAX_KEYS)
      {
        return (false);
      }
      if (nKeyNum > MAX_KEYS || nKeyNum < 0)
      {
        return (false);
      }
      for (int x = 0; x < MAX_ENCRYPTED_KEY_CHARS; x++)
      {
        if (bLocalKey[x] == 0)
        {
          break;
        }
        bLicKeys[nKeyPos, nKeyNum, x] = bLocalKey[x];
      }
      nLicKeyCounts++;
      return (true);
    }
  }

  /// <summary>
  /// Holds a 10-slot by 3-column grid of ciphertexts up to 64 bytes each. There is one length entry
  /// per slot, shared by all three columns; the columns of a slot hold the same plaintext under
  /// 8-byte keys, so their ciphertext lengths agree.
  /// </summary>
  [Serializable()]
  public class EncIOClass
  {
    private const int MAX_LICENSE_KEYS = 10;
    private const int MAX_ENCRYPTED_CHARS = 64;
    private const int MAX_KEYS = 3;

    private int nLicEncryptMessageCounts;
    private int[] nEncryptMessSize = new int[MAX_LICENSE_KEYS];
    private byte[,,] bEncryptMessage = new byte[MAX_LICENSE_KEYS, MAX_KEYS, MAX_ENCRYPTED_CHARS];

    public EncIOClass()
    {
      nLicEncryptMessageCounts = 0;
    }
    /// <summary>
    /// Indexes the length table directly, so a position outside 0 to 9 throws.
    /// </summary>
    public int GetGetEncryptMessageSize(int nEncMessPos)
    {
      return (nEncryptMessSize[nEncMessPos]);
    }
    /// <summary>
    /// Copies the slot's stored length of bytes into bLocalEncrypt, which must be at least that
    /// long.
    /// </summary>
    public bool GetEncryptMessage(int nEncMessPos, int nEncMessNum, ref byte[] bLocalEncrypt, ref int nEncSize)
    {
      if (nEncMessPos > MAX_LICENSE_KEYS || nEncMessPos < 0)
      {
        return (false);
      }
      if (nEncMessNum > MAX_KEYS || nEncMessNum < 0)
      {
        return (false);
      }
      nEncSize = nEncryptMessSize[nEncMessPos];
      for (int x = 0; x < nEncSize; x++)
      {
        bLocalEncrypt[x] = bEncryptMessage[nEncMessPos, nEncMessNum, x];
      }
      return (true);
    }

    /// <summary>
    /// Refuses ciphertext over 64 bytes, and any store after 30 accepted ones; the slot's length
    /// entry is set to this call's size.
    /// </summary>
    public bool SetEncryptMessage(int nEncMessPos, int nEncMessNum, byte[] bLocalEncrypt, int nEncSize)
    {
      if (nEncMessPos > MAX_ENCRYPTED_CHARS || nEncMessPos < 0 || nEncSize > MAX_ENCRYPTED_CHARS)
      {
        return (false);
      }
      if (nLicEncryptMessageCounts >= MAX_LICENSE_KEYS * MAX_KEYS)
      {
        return (false);
      }
      if (nEncMessNum > MAX_KEYS || nEncMessNum < 0)
      {
        return (false);
      }
      for (int x = 0; x < nEncSize; x++)
      {
        bEncryptMessage[nEncMessPos, nEncMessNum, x] = bLocalEncrypt[x];
      }
      nEncryptMessSize[nEncMessPos] = nEncSize;
      nLicEncryptMessageCounts++;
      return (true);
    }
  }
}
