/*
 * Loads PCB layouts from the file list, activates and checks a machine-bound license, encrypts
 * component images and object files in bulk, runs the code and notes side panels, and packs PCBs
 * into zipped library projects and unpacks them again. Licensing centres on
 * GenerateMachineIdentification. ActivateLicense sends those values to a server, reads the reply's
 * "|key=value|" fields through GetVar, and writes an encrypted license file whose first line is a
 * Base64 IV. CheckForLicense later decrypts that file and compares its stored attributes with a
 * fresh set. SaveImageAsEncryptedText and DecryptEncryptedImageFile are a matched pair: the second
 * strips the exact 192-character prefix and 64-character suffix the first adds. Most handlers
 * share form fields such as mstrPCBName, the directory paths and the four license fields.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using Ionic.Zip;
using System.Net.NetworkInformation;
using System.Management;

//To see exceptions:  Menu - Debug - Exceptions

namespace PCBMaker
{	
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region "Library File Loading & Saving"
		/// <summary>
		/// Opens the selected PCB and sets the name and path fields from that one list item. It
		/// then works out the backup index from the next free backup file name, so later backups
		/// continue the existing numbering. Nothing happens when no item is selected.
		/// </summary>
		private void lstPCBFiles_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lstPCBFiles.SelectedIndex == -1)
			{
				return;
			}
			// The mode is reset before the name test, so a 2nd-layer PCB opened earlier cannot
			// leave the mode switched on for an ordinary PCB.
			mint2ndLayerPCBMode = 0; //Not in 2nd Layer Mode.
			
			mstrPCBName = lstPCBFiles.Items[lstPCBFiles.SelectedIndex].ToString();
			mstrPCBFileName = lstPCBFiles.Items[lstPCBFiles.SelectedIndex].ToString() + ".pcb";
			// For example, the item "Blinker" gives the name "Blinker", the file name
			// "Blinker.pcb" and the spec mstrPCBsDir\Blinker.pcb.
			mstrPCBFileSpec = mstrPCBsDir + @"\" + lstPCBFiles.Items[lstPCBFiles.SelectedIndex].ToString() + ".pcb";
			txtPCBName.Text = mstrPCBName;
			txtCode.Text = ""; //Clear Previous Code.
			txtNotes.Text = ""; //Clear Previous Notes.
			//If a 2nd Layer PCB, Enter 2-Layer Mode. Note: 2nd Layer if PendingCut Layer. 1st layer is normal Copper Traces.
			if (mstrPCBName.IndexOf("2nd Layer") > 0)
			{
				// IndexOf must be greater than 0, so the text has to appear after the first
				// character; a name that begins with "2nd Layer" returns 0 and stays in mode 0.
				mint2ndLayerPCBMode = 1; //In 2nd Layer Mode.
			}
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			LoadPCBDrawing(0);
			//Automatically re-create a pcb backup file after opening an existing one. 
			//Opening an existing file doesn't create a backup file because user hasn't yet made any changes to it.
			//Set mintCurrentPCBBackupIndex to number of file to match the name of the last backup file.
			string strBackupFileName = GetNextFileNameAvailable(mstrPCBBackupsDir, mstrPCBName, ".pcb", "-");
			// The scan runs from the end, so only the last hyphen marks the number; hyphens inside
			// the PCB name itself are passed over.
			int intBackupFileNumberStart = -1;
			for (int J = strBackupFileName.Length - 1; J >= 0; J--)
			{
				if (strBackupFileName.Substring(J, 1) == "-")
				{
					intBackupFileNumberStart = J + 1;
					break;
				}
			}
			// Takes the characters between that hyphen and the four-character ".pcb" extension.
			// For example, "Blinker-7.pcb" has its hyphen at 7, so the start is 8 and the length
			// is 13 - 4 - 8 = 1, which gives "7".
			string strBackupFileNumber = strBackupFileName.Substring(intBackupFileNumberStart, strBackupFileName.Length - 4 - intBackupFileNumberStart); //Remove .pcb extension.
			mintCurrentPCBBackupIndex = Convert.ToInt32(strBackupFileNumber);
			// Steps back from the next free number to the last existing backup, so a next free
			// "-7" gives an index of 6; an index of 1 is kept as it is.
			if (mintCurrentPCBBackupIndex > 1)
			{
				mintCurrentPCBBackupIndex--; //As if User did just Open a new PCB Layout Drawing. 
			}
			mintFileLoadedFromExistingFile = 1; //Loaded Layout Drawing from an Existing File.
			
			picIronOnTransfer.Visible = false;
			txtGCode.Visible = false;
			picTrace.Visible = false;
			picPCB.Visible = true;

			mintDrawMode = 77;
			// The draw mode is set before this call, so the redrawn buttons reflect the new mode.
			ReDrawSelectedAndNonSelectedButtons();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		#endregion

		private void makePotentiometerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmMakePotentiometer(); //Show a modal dialog, so user connot interact with any other forms until the Dialog is closed by the user.
			// CenterParent takes effect because the form is shown with ShowDialog, which also
			// blocks until the dialog closes.
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog();

		}

		private void makeMiscComponentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form frm = new frmMakeMiscComponents(); //Show a modal dialog, so user connot interact with any other forms until the Dialog is closed by the user.
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog();

		}
		#region "Activate License"

		//Returns a string with a list of attributes of the machine.
		public static string GenerateMachineIdentification(ref string[] strArray, ref string[] strDesc, ref string[] strValue)
		{
			// Get basic machine identification
			string[,] basicNodes =
			{
				{"Win32_NetworkAdapterConfiguration", "MACAddress"},
				{"Win32_Processor", "ProcessorId"},
				{"Win32_Processor", "Name"},
				{"Win32_Processor", "Manufacturer"},
				{"Win32_BIOS", "Manufacturer"},
				{"Win32_BIOS", "SMBIOSBIOSVersion"},
				{"Win32_BIOS", "ReleaseDate"},
				{"Win32_BIOS", "Version"},
				{"Win32_DiskDrive", "Model"},
				{"Win32_BaseBoard", "Manufacturer"},
				{"Win32_BaseBoard", "Name"},
				{"Win32_BaseBoard", "SerialNumber"},
				{"Win32_VideoController", "DriverVersion"},
				{"Win32_VideoController", "Name"}
			};

			// Fills the three caller arrays in parallel: slot i holds a label, a value, and the
			// two joined as text, and each joined line is also appended to the returned text.
			// Slots 0 to 2 are machine name, IP address and OS, and WMI results follow from slot
			// 3. The arrays must be long enough for every returned object, or the write past the
			// end throws IndexOutOfRangeException.
			string machineName = Environment.MachineName;
			string mcInfo = null;
			StringBuilder MCIDBuilder = new StringBuilder();
			string strOS = Environment.OSVersion.ToString();
			int i;
			// This is never reassigned, so slot 1 always holds an empty IP address.
			string strIPAddress = "";
			i = 0;
			strArray[i] = "Machine Name: " + machineName;
			strDesc[i] = "Machine Name";
			strValue[i] = machineName;
			MCIDBuilder.AppendLine("Machine Name: " + machineName);
			i++;
			strArray[i] = "IPAddress: " + strIPAddress;
			strDesc[i] = "IPAddress";
			strValue[i] = strIPAddress;
			MCIDBuilder.AppendLine("IPAddress: " + strIPAddress);
			i++;
			strArray[i] = "OS: " + strOS;
			strDesc[i] = "OS";
			strValue[i] = strOS;
			MCIDBuilder.AppendLine("OS: " + strOS);
			// {0} is the WMI class and {1} is the property; row 1, for example, gives "SELECT
			// ProcessorId FROM Win32_Processor".
			string strBasicQuery = @"SELECT {1} FROM {0}";
			// Only row 0 gets this clause, so MAC addresses are read only from IP-enabled network
			// adapters.
			const string strWhereClause = @" WHERE IPEnabled = 'True'";
			i++;
			for (int index = 0; index < basicNodes.GetLength(0); index++)
			{
				mcInfo = null;
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format(strBasicQuery, basicNodes[index, 0], basicNodes[index, 1]) + (index == 0 ? strWhereClause : string.Empty));
				// Each returned object takes its own slot, so two disk drives give two Model
				// entries, and a query that returns nothing adds none. Either case shifts every
				// later attribute to a different slot.
				foreach (ManagementBaseObject managementObject in searcher.Get())
				{
					// The "as string" cast yields null when the property value is missing or not a
					// string, and that null is stored as the value.
					mcInfo = managementObject[basicNodes[index, 1]] as string;
					strDesc[i] = basicNodes[index, 1];
					strValue[i] = mcInfo;
					strArray[i] = strDesc[i] + ":  " + strValue[i];
					MCIDBuilder.AppendLine(strArray[i]);
					i++;
				}
			}
			return MCIDBuilder.ToString();
		}

		private void CheckForLicense()
		{
			string strFirstLine;
			string strRestOfFile;
			string strUnencryptedRestOfFile;
			string strPW;
			string strLicenseID;
			string strPaypalItemNumber;
			string strProductItemDescription;
			string strLicenseLevel;
			strLicenseID = "";
			strPaypalItemNumber = "";
			strProductItemDescription = "";
			strLicenseLevel = "";
			// Must be the same literal that ActivateLicense uses to write the file, or decryption
			// fails.
			strPW = "YOUR_LICENSE_FILE_PASSWORD";
			if (File.Exists(mstrLicenseFileSpec) == true)
			{
				Encrypt_a_string.EncryptionAlgorithm encryptionAlgorithm = Encrypt_a_string.EncryptionAlgorithm.Rc2;
				string[] strLineArray = File.ReadAllLines(mstrLicenseFileSpec);
				string strBigLine = "";
				strFirstLine = strLineArray[0];
				// Joins every line after the first with no separator, giving the ciphertext as one
				// string.
				for (int I = 1; I <= strLineArray.GetUpperBound(0); I++)
				{
					if (I > strLineArray.GetUpperBound(0))
					{
						break;
					}
					if (strLineArray[I] == null)
					{
						break;
					}
					strBigLine += strLineArray[I];
				}
				strRestOfFile = strBigLine;
				try
				{
					// A bad Base64 line, the wrong IV or the wrong password throws here; the
					// message is shown and the method returns before any license field is set.
					byte[] initVector = System.Convert.FromBase64String(strFirstLine);
					Encrypt_a_string.Decryptor y = new Encrypt_a_string.Decryptor(encryptionAlgorithm, initVector);
					strUnencryptedRestOfFile = y.Decrypt(strRestOfFile, strPW);

				}
				catch (Exception excp)
				{
					MessageBox.Show(excp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				strBigLine = strUnencryptedRestOfFile;

				string[] strLines = new string[20];
				strLines = Regex.Split(strUnencryptedRestOfFile, "\r\n");
				string[] strArray = new string[1000];
				string[] strDesc = new string[1000];
				string[] strValue = new string[1000];
				strArray[0] = "";
				// Only strValue is used afterwards; the returned text is not kept.
				GenerateMachineIdentification(ref strArray, ref strDesc, ref strValue);
				int intNumIDItemsMatched = 0;
				for (var J = 0; J <= 18 - 1; J += 1)
				{
					for (var K = 0; K <= 18 - 1; K += 1)
					{
						if (strValue[K] == strLines[J + 7]) //Lines 0-6 hold the license details. MachineAttributes start at Line 7.
						{
							intNumIDItemsMatched++;
						}
					}
				}

				int intLicenseIsValid = 0;
				// A license passes with at least 15 of the 18 comparisons matching, so 16 matches
				// pass and 14 fail.
				if (intNumIDItemsMatched >= 15)
				{
					intLicenseIsValid = 1; //Yes, License is Valid.
				}
				
				if (intLicenseIsValid == 1)
				{
					// Fields are read by position, taking the text after the first colon up to the
					// next colon, so "LicenseLevel: a:b" yields "a". Position 2 is the
					// PaypalEmailAddress line in files written by ActivateLicense.
					var I = 0;
					string aLine = strLines[I];
						I++;
					strLicenseID = aLine.Split(':')[1].Trim();
					aLine = strLines[I];
					I++;
					var fCustomerID = aLine.Split(':')[1].Trim();
					aLine = strLines[I];
					I++;
					var fCreateDate = aLine.Split(':')[1].Trim();

					aLine = strLines[I];
					I++;
					strPaypalItemNumber = aLine.Split(':')[1].Trim();
					aLine = strLines[I];
					I++;
					strProductItemDescription = aLine.Split(':')[1].Trim();
					aLine = strLines[I];
					I++;
					strLicenseLevel = aLine.Split(':')[1].Trim();
					aLine = strLines[I];
					I++;
					var fExpirationDate = aLine.Split(':')[1].Trim();
					mstrLicenseID = strLicenseID;
					mstrPaypalItemNumber = strPaypalItemNumber;
					mstrProductItemDescription = strProductItemDescription;
					mstrLicenseLevel = strLicenseLevel;
				}
			}
		}

		public static string GetIPAddress()
		{
			string strResponse = GetHTML("http://www.licensing.example/GetIPAddress.asp");
			int intStart = strResponse.IndexOf("<BODY>\n\n", 0);
			int intEnd = strResponse.IndexOf("<BR><BR>", 0);
			string strIPAddress = strResponse.Substring(intStart + "<BODY>\n\n".Length, intEnd - "<BODY>\n\n".Length - intStart);
			return strIPAddress;
		}

		/// <summary>
		/// Returns the whole response body decoded as UTF-8. When the request fails it shows the
		/// exception message and returns "", and the finally block closes the reader and then the
		/// response.
		/// </summary>
		public static string GetHTML(string strURL)
		{
			string strResult = "";
			//Get these to reset in the finally block.
			WebResponse itsWebResponse = null;
			StreamReader itsStreamReader = null;
			try
			{
				HttpWebRequest itsHttpWebRequest;
				//Creates an HttpWebRequest for the specified URL.
				itsHttpWebRequest = (HttpWebRequest) WebRequest.Create(strURL);
				//Get Only..
				itsHttpWebRequest.Method = "GET";

				//Gets the response.
				itsWebResponse = itsHttpWebRequest.GetResponse();
				//Get the stream containing content returned by the server.
				itsStreamReader = new StreamReader(itsWebResponse.GetResponseStream(), System.Text.Encoding.UTF8);
				//Read & Parse Result.
				strResult = itsStreamReader.ReadToEnd();
			}
			catch (Exception excp)
			{
				MessageBox.Show(excp.Message);
			}
			finally
			{
				if (itsStreamReader != null)
				{
					itsStreamReader.Close(); //Reset.
				}
				if (itsWebResponse != null)
				{
					itsWebResponse.Close(); //Reset.
				}
			}

			return strResult;
		}

		public void ActivateLicense()
		{
			// Asks for the Paypal email address and sends the product ID, that email, an empty
			// customer ID and the first 20 attribute values to the activation page. It then
			// decodes the reply and, on status 1, stores the license fields and writes the
			// encrypted license file that CheckForLicense reads.
			string[] strArray = new string[100];
			string[] strDesc = new string[100];
			string[] strValue = new string[100];
			strArray[0] = "";
			GenerateMachineIdentification(ref strArray, ref strDesc, ref strValue);
			string strUserPaypalEmailAddress;
			string strPaypalEmailAddress;
			string strLicenseString;
			string strPostString;
			
			string strMachineAttributes = "";
			int intUseASPEncryption = 1;
			string strGetMessage;
			string strGottenResults;
			string strFinalResults;
			strUserPaypalEmailAddress = "";
			strPaypalEmailAddress = "";
			if (InputBox("Enter Your Paypal Email Address", "Paypal Email Address:", ref strUserPaypalEmailAddress) == DialogResult.OK)
			{
				strPaypalEmailAddress = strUserPaypalEmailAddress;
			}
			else
			{
				return;
			}
			// Cancelling or entering nothing ends the method before any request is sent.
			if (strUserPaypalEmailAddress == "")
			{
				return;
			}

			for (var I = 0; I <= 20 - 1; I += 1)
			{
				strMachineAttributes += (strValue[I] + "\r\n");
			}
			string strCustomerID = "";
			strPostString = "V1=" + mstrProductID;
			strPostString = strPostString + "&V2=" + strPaypalEmailAddress;
			strPostString = strPostString + "&V3=" + strCustomerID;
			strPostString = strPostString + "&V4=" + strMachineAttributes;
			// Only spaces are encoded here; other characters, including the CRLF separators, stay
			// as they are in the query text.
			strPostString = strPostString.Replace(" ", "%20");
			if (intUseASPEncryption == 1)
			{
				// Turning "&V" into "|V" and adding a closing "|" gives
				// "V1=...|V2=...|V3=|V4=...|" before it is passed to Ren3ASP.
				strLicenseString = Ren3ASP(strPostString.Replace("&V", "|V") + "|");
				strLicenseString = "V=" + strLicenseString;
			}
			else
			{
				strLicenseString = strPostString;
			}
			string strURL = "http://www.licensing.example/ActivateLicense.asp?" + strLicenseString;
			int len = strURL.Length;
			strGetMessage = "";
			strGetMessage = GetHTML(strURL);
			// An empty reply, which is what GetHTML returns after a failure, and any reply
			// containing "Error" are both reported the same way.
			if (strGetMessage == "" || strGetMessage.IndexOf("Error", 0) > -1)
			{
				MessageBox.Show("No response from Server.");
				return;
			}
			string strSubstring;
			strSubstring = "";
			strGottenResults = "";
			strFinalResults = "";
			if (intUseASPEncryption == 1)
			{
				//Get the Response String between '###BEG###' and '###END###'
				int i;
				// The markers are 9 characters long, so i + 9 skips "###BEG###". For
				// "x###BEG###abc###END###", i is 1 and j is 13, giving Substring(10, 3) = "abc".
				i = strGetMessage.IndexOf("###BEG###", 0);
				int j;
				j = strGetMessage.IndexOf("###END###", 0);
				if (i > -1 && j > -1)
				{
					strSubstring = strGetMessage.Substring(i + 9, j - (i + 9));
				}
				if (strSubstring == "")
				{
					strSubstring = strSubstring.Replace("<html>", "");
					strSubstring = strSubstring.Replace("</html>", "");
					strSubstring = strSubstring.Replace("<HEAD></HEAD>\r\n<BODY>", "");
					strSubstring = strSubstring.Replace(" </BODY>", "");
					strSubstring = strSubstring.Replace("\r\n", "");
					strSubstring = strSubstring.Replace("<html>", "");
					strSubstring = strSubstring.Replace("<html>", "");
				}
				// Line breaks, double quotes, apostrophes and spaces are all removed from the
				// payload before it reaches DeRen3ASP.
				while (strSubstring.IndexOf("\r\n", 0) >= 0)
				{
					strSubstring = strSubstring.Replace("\r\n", "");
				}
				while (strSubstring.IndexOf("\"", 0) >= 0)
				{
					strSubstring = strSubstring.Replace("\"", "");
				}
				while (strSubstring.IndexOf("'", 0) >= 0)
				{
					strSubstring = strSubstring.Replace("'", "");
				}
				while (strSubstring.IndexOf(" ", 0) >= 0)
				{
					strSubstring = strSubstring.Replace(" ", "");
				}
				strFinalResults = DeRen3ASP(strSubstring);
			}
			else
			{
				strFinalResults = strGetMessage;
			}
			// Needs a "|1=" field and non-empty values for keys 1, 2, 4 and 5; if any is missing
			// nothing further happens and no message is shown. Keys 3, 6 and 7 may be empty.
			if (strFinalResults.IndexOf("|1=", 0) != -1 && GetVar(strFinalResults, "1") != "" && GetVar(strFinalResults, "2") != "" && GetVar(strFinalResults, "4") != "" && GetVar(strFinalResults, "5") != "")
			{
				// A status other than "1" ends activation with a message and writes no file.
				if (GetVar(strFinalResults, "1") != "1")
				{
					MessageBox.Show("Activation Failed.");
					return;
				}
				var strLicenseID = GetVar(strFinalResults, "2");
				var strCustomerID1 = GetVar(strFinalResults, "3");
				var strPaypalItemNumber = GetVar(strFinalResults, "4");
				var strProductItemDescription = GetVar(strFinalResults, "5");
				var strLicenseLevel = GetVar(strFinalResults, "6");
				var strExpirationDate = GetVar(strFinalResults, "7");
				mstrLicenseID = strLicenseID;
				mstrPaypalItemNumber = strPaypalItemNumber;
				mstrProductItemDescription = strProductItemDescription;
				mstrLicenseLevel = strLicenseLevel;
				// Seven labelled lines come first, followed by the attribute lines.
				// CheckForLicense reads these by position and takes the text after each colon, so
				// this order and the "Label: value" form must stay as they are.
				string strLicenseFileData = "LicenseID: " + strLicenseID + "\r\n";
				strLicenseFileData += "CustomerID: " + strCustomerID1 + "\r\n";
				strLicenseFileData += "PaypalEmailAddress: " + strPaypalEmailAddress + "\r\n";
				strLicenseFileData += "PaypalItemNumber: " + strPaypalItemNumber + "\r\n";
				strLicenseFileData += "ProductItemDescription: " + strProductItemDescription + "\r\n";
				strLicenseFileData += "LicenseLevel: " + strLicenseLevel + "\r\n";
				strLicenseFileData += "ExpirationDate: " + strExpirationDate + "\r\n";
				strLicenseFileData += strMachineAttributes + "\r\n";
				mstrProductItemDescription = strProductItemDescription;
				string strFirstLine = "";
				string strRestOfFile = "";
				Encrypt_a_string.EncryptionAlgorithm encryptionAlgorithm = Encrypt_a_string.EncryptionAlgorithm.Rc2;
				string strPW = "YOUR_LICENSE_FILE_PASSWORD";
				try
				{
					Encrypt_a_string.Encryptor y = new Encrypt_a_string.Encryptor(encryptionAlgorithm, strPW);
					strRestOfFile = y.Encrypt(strLicenseFileData);
					// The encryptor's IV is read after Encrypt, and CheckForLicense passes it back
					// to the decryptor.
					strFirstLine = System.Convert.ToBase64String(y.IV);
					//The IV value must be saved as well.  This will be needed to decrypt the value.  
					//It is saved as the first line of the license file.
				}
				catch (Exception excp)
				{
					MessageBox.Show(excp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// StreamWriter replaces any existing license file at this path.
				StreamWriter objStreamWriter = new StreamWriter(mstrLicenseFileSpec);
				objStreamWriter.WriteLine(strFirstLine);
				objStreamWriter.WriteLine(strRestOfFile);
				objStreamWriter.Close();
				objStreamWriter.Dispose();
				MessageBox.Show("Thank you for purchasing " + strProductItemDescription);
			}
		}

		/// <summary>
		/// Returns the text between "|key=" and the next "|", or "" when the key is absent or has
		/// no closing bar. For "|1=1|2=AB|" with key "2", the match is at 4, the start moves to 7,
		/// the end is 9, and the result is "AB". The "=" in the search keeps key "1" from matching
		/// "|10=".
		/// </summary>
		private string GetVar(string strVars, string key)
		{
			string strValue = "";
			int intLength = ("|" + key + "=").Length;
			int intStart;
			int intEnd;
			intStart = strVars.IndexOf("|" + key + "=");
			if (intStart > -1)
			{
				intStart = intStart + intLength;
				intEnd = strVars.IndexOf("|", intStart);
				// Any bar found here lies at or after intStart, which is at least 3, so the test
				// fails only when no closing bar exists.
				if (intEnd > 0)
				{
					strValue = strVars.Substring(intStart, intEnd - intStart);
				}
			}
			return strValue;
		}

		#endregion

		private void activateLicenseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ActivateLicense();
		}
		#region "Encrypt Component Libraries"
		/// <summary>
		/// Walks the component image folders and, for each one, clears and recreates its encrypted
		/// and decrypted image and object folders. It then encrypts every image, decrypts it back
		/// and shows it, and runs each matching .txt object file through Ren3ASP and DeRen3ASP. The
		/// component types are reloaded at the end.
		/// </summary>
		private void encryptAllComponentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//First, Encrypt all component png image files. Note: png files used to be jpg files.
			//Images:
			int intNumFolders = 0;
			// Holds at most 1000 folder paths; one more would throw IndexOutOfRangeException.
			string[] strFolders = new string[1000];
			string strImageRootDirName = mstrAppDataDir + @"\Components\Component Images";
			if (Directory.Exists(strImageRootDirName) == true)
			{
				cboComponentType.Items.Clear();
				string[] dirs = Directory.GetDirectories(strImageRootDirName);
				for (int i = 0; i < dirs.Length; i++)
				{
					if (dirs[i] != "" && dirs[i] != null)
					{
						// GetFileNameWithoutExtension gives the directory's last name but drops
						// anything after its last dot, so a folder "Caps.SMD" becomes "Caps".
						string strDir = Path.GetFileNameWithoutExtension(dirs[i]);
						strFolders[intNumFolders] = strDir;
						intNumFolders++; //Assumes only 1 sub-level deep for now.
						string strSubdirectoryFullPath = strImageRootDirName + @"\" + strDir;
						if (Directory.Exists(strSubdirectoryFullPath) == true)
						{
							// AllDirectories lists every nested level, not just the second:
							// root\ICs\DIP\8pin adds both "ICs/DIP" and "ICs/DIP/8pin".
							string[] subDirLevel2 = Directory.GetDirectories(strSubdirectoryFullPath, "*", SearchOption.AllDirectories);
							if (subDirLevel2.Length != 0)
							{
								for (int J = 0; J < subDirLevel2.Length; J++)
								{
									if (subDirLevel2[J] != "" && subDirLevel2[J] != null)
									{
										// For example, "...\Component Images\ICs\DIP" becomes
										// "\ICs\DIP", then "/ICs/DIP", and after removing the
										// first character "ICs/DIP".
										string strTemp = subDirLevel2[J].Replace(strImageRootDirName, "").ToString().Replace(@"\", @"/");
										strTemp = strTemp.Substring(1, strTemp.Length - 1); //Remove leading "/".
										strFolders[intNumFolders] = strTemp;
										intNumFolders++;
									}
								}
							}
						}
					}
				}
				MkDir(mstrAppDataDir + @"\Components\Component Images Encrypted");
				MkDir(mstrAppDataDir + @"\Components\Component Images Decrypted");
				PictureBox imgDisplay = new PictureBox();
				imgDisplay.Visible = true;
				Controls.Add(imgDisplay);
				imgDisplay.BringToFront();
				for (int i = 0; i < intNumFolders; i++)
				{
					string strComponentType = strFolders[i];
					// Slashes stored in the list are turned back into backslashes to form a real
					// path.
					string strComponentImageFolder = (mstrAppDataDir + @"\Components\Component Images\" + strComponentType).Replace(@"/", @"\");
					string strComponentObjectFolder = strComponentImageFolder.Replace("Component Images", "Component Objects");
					string strComponentImageEncryptedFolder = strComponentImageFolder.Replace("Component Images", "Component Images Encrypted");
					MkDir(strComponentImageEncryptedFolder);
					// Each output folder is emptied before it is regenerated, so files for
					// components that no longer exist do not remain.
					DeleteAllFilesInFolder(strComponentImageEncryptedFolder);
					string strComponentImageDecryptedFolder = strComponentImageFolder.Replace("Component Images", "Component Images Decrypted");
					MkDir(strComponentImageDecryptedFolder);
					DeleteAllFilesInFolder(strComponentImageDecryptedFolder);
					string strComponentObjectEncryptedFolder = strComponentImageEncryptedFolder.Replace("Component Images Encrypted", "Component Objects Encrypted");
					MkDir(strComponentObjectEncryptedFolder);
					DeleteAllFilesInFolder(strComponentObjectEncryptedFolder);
					string strComponentObjectDecryptedFolder = strComponentObjectEncryptedFolder.Replace("Component Objects Encrypted", "Component Objects Decrypted");
					MkDir(strComponentObjectDecryptedFolder);
					DeleteAllFilesInFolder(strComponentObjectDecryptedFolder);
					foreach (string component in Directory.GetFiles(strComponentImageFolder))
					{
						//Get png image and save as encrypted text. Name *.enc.
						SaveImageAsEncryptedText(component);

						//Test Decryption and save as a png image.
						string enc_FileSpecPath = component.Replace("Component Images", "Component Images Encrypted");
						// Builds the same name SaveImageAsEncryptedText just wrote, so the round
						// trip reads back that exact file.
						enc_FileSpecPath = enc_FileSpecPath.Replace(".png", ".enc");
						Image img1 = DecryptEncryptedImageFile(enc_FileSpecPath);
						string decryptedImageFileSpec = component.Replace("Component Images", "Component Images Decrypted");
						img1.Save(decryptedImageFileSpec);

						//Display the decrypted saved image to confirm it worked ok.
						Image img = Image.FromFile(decryptedImageFileSpec);
						imgDisplay.Size = img.Size;
						// Centres the preview in the form using the form's own width and height.
						imgDisplay.Left = Convert.ToInt32((Width / 2) - (imgDisplay.Width / 2));
						imgDisplay.Top = Convert.ToInt32((Height / 2) - (imgDisplay.Height / 2));
						imgDisplay.Image = img;
						imgDisplay.Refresh();

						string strTxtFileName = Path.GetFileNameWithoutExtension(component) + ".txt";
						string strObjectFileSpec = strComponentObjectFolder + @"\" + strTxtFileName;
						string strComponentObjectEncryptedFileName = Path.GetFileNameWithoutExtension(component) + ".enc";
						string strComponentObjectEncryptedFileSpec = strComponentObjectEncryptedFolder + @"\" + strComponentObjectEncryptedFileName; //.enc file will be a different extension.
						string strComponentObjectDecryptedFileSpec = strComponentObjectDecryptedFolder + @"\" + strTxtFileName; //decrypted filename will remain a .txt file.
						if (File.Exists(strObjectFileSpec) == true)
						{
							string strEncrypt;
							// The object text is encrypted into the .enc file, which is then read
							// back and decrypted into the Decrypted folder as a round-trip check.
							strEncrypt = Ren3ASP(File.ReadAllText(strObjectFileSpec));
							StreamWriter sw1 = new StreamWriter(strComponentObjectEncryptedFileSpec);
							sw1.Write(strEncrypt);
							sw1.Close();
							string strDecrypt = DeRen3ASP(File.ReadAllText(strComponentObjectEncryptedFileSpec));
							StreamWriter sw3 = new StreamWriter(strComponentObjectDecryptedFileSpec);
							sw3.Write(strDecrypt);
							sw3.Close();
						}
						// Lets the preview repaint and the window stay responsive while the loop
						// runs.
						Application.DoEvents();
					}
				}
				// Refills the component type list that was cleared at the start.
				LoadComponentTypes();
			}
		}
		#endregion
		/// <summary>
		/// Walks the same folder tree as the encryption routine. Each ".jpg" file is saved as a PNG
		/// beside it, the PNG is encrypted, and the image is shown before the JPG is deleted. The
		/// extension test is case-sensitive, so ".JPG" files are left alone.
		/// </summary>
		private void ChangeAllJpgsToPngs()
		{
			//Images:
			int intNumFolders = 0;
			string[] strFolders = new string[1000];
			string strImageRootDirName = mstrAppDataDir + @"\Components\Component Images";
			if (Directory.Exists(strImageRootDirName) == true)
			{
				cboComponentType.Items.Clear();
				string[] dirs = Directory.GetDirectories(strImageRootDirName);
				for (int i = 0; i < dirs.Length; i++)
				{
					if (dirs[i] != "" && dirs[i] != null)
					{
						string strDir = Path.GetFileNameWithoutExtension(dirs[i]);
						strFolders[intNumFolders] = strDir;
						intNumFolders++; //Assumes only 1 sub-level deep for now.
						string strSubdirectoryFullPath = strImageRootDirName + @"\" + strDir;
						if (Directory.Exists(strSubdirectoryFullPath) == true)
						{
							string[] subDirLevel2 = Directory.GetDirectories(strSubdirectoryFullPath, "*", SearchOption.AllDirectories);
							if (subDirLevel2.Length != 0)
							{
								for (int J = 0; J < subDirLevel2.Length; J++)
								{
									if (subDirLevel2[J] != "" && subDirLevel2[J] != null)
									{
										string strTemp = subDirLevel2[J].Replace(strImageRootDirName, "").ToString().Replace(@"\", @"/");
										strTemp = strTemp.Substring(1, strTemp.Length - 1); //Remove leading "/".
										strFolders[intNumFolders] = strTemp;
										intNumFolders++;
									}
								}
							}
						}
					}
				}
				MkDir(mstrAppDataDir + @"\Components\Component Images Encrypted");
				MkDir(mstrAppDataDir + @"\Components\Component Images Decrypted");
				PictureBox imgDisplay = new PictureBox();
				imgDisplay.Visible = true;
				Controls.Add(imgDisplay);
				imgDisplay.BringToFront();
				for (int i = 0; i < intNumFolders; i++)
				{
					string strComponentType = strFolders[i];
					string strComponentImageFolder = (mstrAppDataDir + @"\Components\Component Images\" + strComponentType).Replace(@"/", @"\");
					string strComponentObjectFolder = strComponentImageFolder.Replace("Component Images", "Component Objects");
					foreach (string component in Directory.GetFiles(strComponentImageFolder))
					{
						if (Path.GetExtension(component) == ".jpg")
						{
							//Save jpg image as png, then save the png as encrypted text. Name *.enc.
							string pngFileName = component.Replace(".jpg", ".png");
							Image img = Image.FromFile(component);
							img.Save(pngFileName, System.Drawing.Imaging.ImageFormat.Png);
							SaveImageAsEncryptedText(pngFileName);

							//Display the converted image.
							imgDisplay.Size = img.Size;
							imgDisplay.Left = Convert.ToInt32((Width / 2) - (imgDisplay.Width / 2));
							imgDisplay.Top = Convert.ToInt32((Height / 2) - (imgDisplay.Height / 2));
							imgDisplay.Image = img;
							imgDisplay.Refresh();
							imgDisplay.Image = null;
							img.Dispose(); //Release file for deletion.
							File.Delete(component);
						}
						Application.DoEvents();
					}
				}
			}
		}
		/// <summary>
		/// Deletes files only; subfolders and their contents are kept. DirectoryInfo.GetFiles
		/// throws when the folder is missing, which is why the callers run MkDir first.
		/// </summary>
		private void DeleteAllFilesInFolder(string strFolder)
		{
			DirectoryInfo itsDir = new DirectoryInfo(strFolder);

			foreach (FileInfo file in itsDir.GetFiles())
			{
				file.Delete();
			}
		}

		#region "Image Encyrption/Decryption"

		//Creates an encrypted image file from a png image.
		//We do not want the png image so that the component pictures will not be viewable to users.
		public static void SaveImageAsEncryptedText(string strImageFileSpec)
		{
			// Writes 192 characters before the full Base64 text and 64 after it: the first 64
			// characters, the 64 starting at offset 128, then the first 64 again, and finally
			// those middle 64 as the suffix. The Base64 text needs at least 192 characters, which
			// means an image of at least 144 bytes, or Substring throws.
			string strBase64;
			strBase64 = System.Convert.ToBase64String(File.ReadAllBytes(strImageFileSpec));
			//Encrypt and Save File.
			string enc_FileSpecPath = strImageFileSpec.Replace("Component Images", "Component Images Encrypted");
			// The target lies in the mirrored "Component Images Encrypted" folder, which must
			// already exist for StreamWriter to open it.
			enc_FileSpecPath = enc_FileSpecPath.Replace(".png", ".enc");
			string head;
			string TempStr1;
			string strTextBlock;
			head = strBase64.Substring(0, 64);
			TempStr1 = strBase64.Substring(128, 64);
			strTextBlock = head + TempStr1 + head + strBase64 + TempStr1;
			StreamWriter sw = new StreamWriter(enc_FileSpecPath);
			sw.Write(strTextBlock);
			sw.Close();
		}

		//Restore an encrypted file to a png image.
		private Image DecryptEncryptedImageFile(string strEncryptedImageFileSpec)
		{
			// Drops the 192-character prefix and 64-character suffix, so a 1000-character file
			// keeps Substring(192, 744) as the Base64 image data.
			var strReadTextToConvert = File.ReadAllText(strEncryptedImageFileSpec);
			strReadTextToConvert = strReadTextToConvert.Substring(192, strReadTextToConvert.Length - 192 - 64);
			Byte[] byteArray;
			byteArray = System.Convert.FromBase64String(strReadTextToConvert);
			//Convert to Image from Byte Array
			ImageConverter ic = new ImageConverter();
			return (Image) ic.ConvertFrom(byteArray);
		}

		//Converts an image to a byte array.
		public static byte[] ImageToByte(Image img)
		{
			// ImageConverter serialises the image into a byte array in its stored format.
			ImageConverter converter = new ImageConverter();
			return (byte[]) converter.ConvertTo(img, typeof(byte[]));
		}

		#endregion "Image Encyrption/Decryption"
		/// <summary>
		/// Sets edit mode (1), highlights its button and reruns the component type selection
		/// handler with null arguments so that handler sees the new mode.
		/// </summary>
		private void btnMakeComponentEditMode_Click(object sender, System.EventArgs e)
		{
			mintMakeComponentAddEditMode = 1;
			btnMakeComponentAddMode.BackColor = SystemColors.Control;
			btnMakeComponentEditMode.BackColor = mColorButtonSelectedBackColor;
			cboComponentType_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// The add-mode counterpart: it sets mode 0 and swaps the button highlights.
		/// </summary>
		private void btnMakeComponentAddMode_Click(object sender, System.EventArgs e)
		{
			mintMakeComponentAddEditMode = 0;
			btnMakeComponentAddMode.BackColor = mColorButtonSelectedBackColor;
			btnMakeComponentEditMode.BackColor = SystemColors.Control;
			cboComponentType_SelectedIndexChanged(null, null);
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("This feature not yet implemented.");
		}
		/// <summary>
		/// Clears the Alt-key state and hides its indicator; Activated below does the same, so a
		/// held Alt key is not carried over when focus changes.
		/// </summary>
		private void frmMain_Leave(object sender, EventArgs e)
		{
			mintAltKeyDown = 0;
			lblAlt.Visible = false;
		}

		private void frmMain_Activated(object sender, EventArgs e)
		{
			mintAltKeyDown = 0;
			lblAlt.Visible = false;
		}

		#region "Code and Notes Additional Text"
		/// <summary>
		/// Toggles the code panel. Opening it hides the other panels, shows where the code is saved
		/// and loads the .ino file if one exists.
		/// </summary>
		private void btnCode_Click(object sender, System.EventArgs e)
		{
			//Additional Panels showing Code and Notes that gets saved with PCB Library Files.
			if (pnlCode.Visible == true)
			{
				HideAllPanels();
				pnlCode.Visible = false;
				btnCode.BackColor = SystemColors.Control;
			}
			else
			{
				HideAllPanels();
				if (pnlNotes.Visible == true)
				{
					pnlNotes.Visible = false;
					btnNotes.BackColor = SystemColors.Control;
				}
				if (pnlLibrary.Visible == true)
				{
					pnlLibrary.Visible = false;
					btnLibrary.BackColor = SystemColors.Control;
				}
				// Spaces become underscores, so "Led Blink" maps to
				// mstrCodeDir\Led_Blink\Led_Blink.ino. The same path is built in the save,
				// open-folder, IDE and add-to-library handlers, so all of them must be changed
				// together.
				string strCodeHeaderAndFolderName = mstrPCBName.Replace(" ", "_");
				string strCodeFileSpec = mstrCodeDir + @"\" + strCodeHeaderAndFolderName + @"\" + strCodeHeaderAndFolderName + ".ino";
				lblCodeFileSpec.Text = strCodeFileSpec;//Show user the location of where the code will be saved.
				// When no file exists, txtCode keeps its current text; opening a PCB from the list
				// clears it first.
				if (File.Exists(strCodeFileSpec))
				{
					txtCode.Text = File.ReadAllText(strCodeFileSpec);
				}
				pnlCode.Visible = true;
				pnlCode.BringToFront();
				btnCode.BackColor = mColorButtonSelectedBackColor;
			}
		}

		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			if (pnlNotes.Visible == true)
			{
				HideAllPanels();
				pnlNotes.Visible = false;
				btnNotes.BackColor = SystemColors.Control;
			}
			else
			{
				HideAllPanels();
				if (pnlCode.Visible == true)
				{
					pnlCode.Visible = false;
					btnCode.BackColor = SystemColors.Control;
				}
				if (pnlLibrary.Visible == true)
				{
					pnlLibrary.Visible = false;
					btnLibrary.BackColor = SystemColors.Control;
				}
				// The notes path keeps spaces in the PCB name, unlike the code path.
				string strNotesFileSpec = mstrNotesDir + @"\" + mstrPCBName + ".txt";
				lblNotesFileSpec.Text = strNotesFileSpec; //Show user the location of where the notes will be saved.
				if (File.Exists(strNotesFileSpec))
				{
					txtNotes.Text = File.ReadAllText(strNotesFileSpec);
				}
				pnlNotes.Visible = true;
				pnlNotes.BringToFront();
				btnNotes.BackColor = mColorButtonSelectedBackColor;
			}
		}

		private void btnCloseCodePanel_Click(object sender, EventArgs e)
		{
			pnlCode.Visible = false;
			btnCode.BackColor = SystemColors.Control;
		}

		private void btnCloseNotesPanel_Click(object sender, EventArgs e)
		{
			pnlNotes.Visible = false;
			btnNotes.BackColor = SystemColors.Control;
		}
		private void btnSaveCode_Click(object sender, EventArgs e)
		{
			string strCodeHeaderAndFolderName = mstrPCBName.Replace(" ", "_");
			string strCodeFolder = mstrCodeDir + @"\" + strCodeHeaderAndFolderName;
			// The folder is created before writing, because StreamWriter does not create missing
			// directories; the notes save below does not do this for mstrNotesDir.
			MkDir(strCodeFolder);
			string strCodeFileSpec = strCodeFolder + @"\" + strCodeHeaderAndFolderName + ".ino";
			StreamWriter objStreamWriter = new StreamWriter(strCodeFileSpec);
			objStreamWriter.Write(txtCode.Text);
			objStreamWriter.Close();
		}
		private void btnSaveNotes_Click(object sender, EventArgs e)
		{
			string strNotesFileSpec = mstrNotesDir + @"\" + mstrPCBName + ".txt";
			StreamWriter objStreamWriter = new StreamWriter(strNotesFileSpec);
			objStreamWriter.Write(txtNotes.Text);
			objStreamWriter.Close();
		}

		private void btnOpenCodeFolder_Click(object sender, EventArgs e)
		{
			Process process = new Process();
			process.EnableRaisingEvents = false;
			process.StartInfo.Arguments = null;
			string strCodeHeaderAndFolderName = mstrPCBName.Replace(" ", "_");
			string strCodeFolder = mstrCodeDir + @"\" + strCodeHeaderAndFolderName;
			// Creating the folder first means there is always something to open, even before any
			// code has been saved.
			MkDir(strCodeFolder);
			process.StartInfo.FileName = strCodeFolder;
			process.Start();

		}

		private void btnOpenNotesFolder_Click(object sender, EventArgs e)
		{
			Process process = new Process();
			process.EnableRaisingEvents = false;
			process.StartInfo.Arguments = null;
			process.StartInfo.FileName = mstrNotesDir;
			process.Start();

		}
		private void btmArduinoIDE_Click(object sender, EventArgs e)
		{
			Process process1 = new Process();
			process1.EnableRaisingEvents = false;
			process1.StartInfo.Arguments = null;
			string strCodeHeaderAndFolderName = mstrPCBName.Replace(" ", "_");
			string strCodeFileSpec = mstrCodeDir + @"\" + strCodeHeaderAndFolderName + @"\" + strCodeHeaderAndFolderName + ".ino";
			// Nothing is launched when no code file has been saved yet.
			if (File.Exists(strCodeFileSpec))
			{
				process1.StartInfo.FileName = strCodeFileSpec;
				process1.Start();
			}
		}
		#endregion

		#region "Library Project Zip Files"

		/// <summary>
		/// Extracts the selected library zip under mstrAppDataDir and then reloads the PCB list.
		/// Answering No to an overwrite prompt stops the whole extraction; entries already
		/// extracted stay, and the PCB list is not reloaded.
		/// </summary>
		private void lstLibraryFiles_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lstLibraryFiles.SelectedIndex == -1)
			{
				MessageBox.Show("Select a Library Project File First.");
				return;
			}
			var strZipFileName = lstLibraryFiles.Items[lstLibraryFiles.SelectedIndex].ToString() + ".zip";
			var strLibraryFileSpec = mstrLibraryDir + @"\" + strZipFileName;
			var r = mstrAppDataDir;
			using (ZipFile zip = ZipFile.Read(strLibraryFileSpec))
			{
				// With flattening on, each entry is written straight into the folder passed to
				// Extract, so the computed folder alone decides where it lands.
				zip.FlattenFoldersOnExtract = true;
				// Turns the app data folder into the form stored in the zip entry names:
				// "C:\Data\PCBMaker" becomes "Data/PCBMaker/".
				string strOriginalRootFolderSpecInZipFile = r.Substring(Path.GetPathRoot(r).Length).Replace(@"\", "/") + "/";
				foreach (ZipEntry e1 in zip)
				{
					var strFileSpecForFilesInZipFile = e1.FileName;
					// Strips that prefix and rebuilds the path under the local app data folder, so
					// "Data/PCBMaker/PCBs/Blinker.pcb" becomes C:\Data\PCBMaker\PCBs\Blinker.pcb.
					var strFileSpecToPutRelativeToMyAppDataDir = strFileSpecForFilesInZipFile.Replace(strOriginalRootFolderSpecInZipFile, "").Replace(@"/", @"\");
					var strFileSpec = r + @"\" + strFileSpecToPutRelativeToMyAppDataDir;
					// Entries whose resolved path falls outside the app data folder, for example
					// through ".." segments, are skipped.
					if (!IsPathInsideFolder(strFileSpec, r))
					{
						continue;
					}
					var strFileFolderSpec = Path.GetDirectoryName(strFileSpec);
					if (File.Exists(strFileSpec))
					{
						if (MessageBox.Show("File: " + strFileSpec + " already exists. Do you  want to overwrite it?", "Overwrite Existing File?", MessageBoxButtons.YesNo) == DialogResult.No)
						{
							return;
						}
					}
					if (e1.IsDirectory)
					{
						e1.Extract(strFileFolderSpec, ExtractExistingFileAction.OverwriteSilently);
					}
					else
					{
						e1.Extract(strFileFolderSpec, ExtractExistingFileAction.OverwriteSilently);
					}
				}
			}
			LoadPCBFiles();
		}
		private static bool IsPathInsideFolder(string strPath, string strFolder)
		{
			// Both paths are resolved with GetFullPath, and a separator is appended to the folder,
			// so "C:\App" does not accept "C:\AppOther\x". The comparison ignores case, and a null
			// or empty folder means the current directory.
			string strFolderFullPath = Path.GetFullPath(string.IsNullOrEmpty(strFolder) ? "." : strFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
			string strFullPath = Path.GetFullPath(strPath);
			return strFullPath.StartsWith(strFolderFullPath, StringComparison.OrdinalIgnoreCase);
		}
		private void btnLibraryProjectZipFilesDir_Click(object sender, EventArgs e)
		{
			Process process = new Process();
			process.EnableRaisingEvents = false;
			process.StartInfo.Arguments = null;
			process.StartInfo.FileName = mstrLibraryDir;
			process.Start();
		}

		private void btnCloseLibraryProjectZipFiles_Click(object sender, System.EventArgs e)
		{
			pnlLibrary.Visible = false;
			pnlLibrary.SendToBack();
			btnLibrary.BackColor = SystemColors.Control;
		}

		private void btnLibrary_Click(object sender, System.EventArgs e)
		{
			if (pnlLibrary.Visible == true)
			{
				HideAllPanels();
				pnlLibrary.SendToBack();
				pnlLibrary.Visible = false;
				btnLibrary.BackColor = SystemColors.Control;
			}
			else
			{
				HideAllPanels();
				// The library list is reloaded each time the panel opens, so newly added zips
				// appear.
				LoadLibraryFiles();
				pnlLibrary.Visible = true;
				pnlLibrary.BringToFront(); //Bring to front so all populated files.
				btnLibrary.BackColor = mColorButtonSelectedBackColor;
			}
		}

		private void btnAddToLibrary_Click(object sender, EventArgs e)
		{
			if (lstPCBFiles.SelectedIndex == -1)
			{
				MessageBox.Show("Select a PCB File First.");
				return;
			}
			string strPCBName = lstPCBFiles.Items[lstPCBFiles.SelectedIndex].ToString();
			// These locals share names with the form fields and hide them, so building a library
			// zip leaves the loaded PCB's fields untouched.
			string mstrPCBFileName = lstPCBFiles.Items[lstPCBFiles.SelectedIndex].ToString() + ".pcb";
			string mstrPCBFileSpec = mstrPCBsDir + @"\" + mstrPCBFileName;
			if (File.Exists(mstrPCBFileSpec) == false)
			{
				MessageBox.Show("PCB file: " + mstrPCBFileSpec + " NOT found. PCB Not added to Library.");
				return;
			}
			using (ZipFile zip = new ZipFile())
			{
				// AddFile with only a path stores the entry under that path minus its drive, which
				// is the prefix lstLibraryFiles_MouseDoubleClick strips on extraction.
				zip.AddFile(mstrPCBFileSpec);
				string strNotesFileSpec = mstrNotesDir + @"\" + strPCBName + ".txt";
				if (File.Exists(strNotesFileSpec) == true)
				{
					zip.AddFile(strNotesFileSpec); //Gotta have the folder structure to be unzipped.
				}
				string strImageFileSpec = mstrPCBPicsDir + @"\" + strPCBName + ".bmp";
				if (File.Exists(strImageFileSpec) == true)
				{
					zip.AddFile(strImageFileSpec);
				}
				string strCodeHeaderAndFolderName = strPCBName.Replace(" ", "_");
				string strCodeFolder = mstrCodeDir + @"\" + strCodeHeaderAndFolderName;
				string strCodeFileSpec = strCodeFolder + @"\" + strCodeHeaderAndFolderName + ".ino";
				// Only folders with files directly inside are added; a folder that holds only
				// subfolders is skipped.
				if (Directory.Exists(strCodeFolder) == true && Directory.GetFiles(strCodeFolder).Length != 0)
				{
					//Add all files starting at Code folder level.
					zip.AddDirectory(strCodeFolder, strCodeFolder);
				}
				// This folder is built from a different base directory and keeps spaces in the PCB
				// name.
				string strCodeForPCFolder = mstrCodeForPCDir + @"\CodeForPC\" + strPCBName;
				if (Directory.Exists(strCodeForPCFolder) == true && Directory.GetFiles(strCodeForPCFolder).Length != 0)
				{
					//Add all files starting at Code folder level.
					zip.AddDirectory(strCodeForPCFolder);
				}
				string strLibraryZipFileSpec = mstrLibraryDir + @"\" + strPCBName + ".zip";
				// The overwrite question is asked after the entries are collected; answering No
				// returns and the zip is disposed without saving.
				if (File.Exists(strLibraryZipFileSpec) == true && MessageBox.Show("File already exists. Do you  want to overwrite it?", "Overwrite Existing File?", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				zip.Save(strLibraryZipFileSpec);
			}
		}
		#endregion
	}
}
