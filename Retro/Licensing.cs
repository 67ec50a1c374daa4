/*
 * Decides whether the program may run by checking a remote URL, a static blacklist of keys and a
 * key the user supplies. ObtainLicense first calls CheckServerKillSwitch, then rejects a stored
 * key found in BlackList, then loops: it prompts for a key whenever the stored one is empty and
 * passes it to Validate until a key is accepted or the user cancels. Validate checks the public
 * key token of cylerelLicensing.dll before handing the key to its Validator and comparing the
 * outcome with the product id. BlackList is filled by GetBlackListedLicenses, so that call must
 * come before ObtainLicense for listed keys to be refused. Every failure is shown to the user in
 * an InScreenDialogBox.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using cylerelLicensing;
using System.Reflection;
using System.IO;
using System.Net;

using Retro.CustomControl;
using Retro.Helper;
using Retro.Forms;

namespace Retro
{
    /// <summary>
    /// One instance holds the product id that keys are checked against, while the blacklist and the
    /// network checks are static and shared by all instances.
    /// </summary>
    public sealed class Licensing
    {
        #region Constants
        /// <summary>
        /// CheckServerKillSwitch only requests this file to see whether the request succeeds and
        /// never reads its body.
        /// </summary>
        private const string URL_LICENSE_TEXT = "http://vendor.example/Licenses/DSPRetro1.1.txt";
        /// <summary>
        /// GetBlackListedLicenses reads this file line by line, each line as a key and a reason
        /// split at the first comma.
        /// </summary>
        private const string URL_BLACKLIST_TEXT = "http://vendor.example/Licenses/DSPRetroBL.txt";
        #endregion
        #region Private members
        /// <summary>
        /// Validate compares this with the A value that the Validator fills in, and any other id
        /// gives IncorrectProduct.
        /// </summary>
        int m_productId;
        int m_productVersion1;
        int m_productVersion2;
        int m_productVersion3;
        int m_productVersion4;

        /// <summary>
        /// The description flags it returns are discarded by IsConnectedToInternet, and only the
        /// boolean result is used.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int description, int reservedValue);
        /// <summary>
        /// Keys are license codes and values are the reasons shown to the user; the dictionary
        /// lives as long as the process and is shared by every instance.
        /// </summary>
        private static Dictionary<string, string> m_blackList = new Dictionary<string, string>();
        #endregion
        #region Public members
        public Licensing(int productId, byte productVersion1, byte productVersion2, byte productVersion3, byte productVersion4)
        {
            m_productId = productId;
            m_productVersion1 = productVersion1;
            m_productVersion2 = productVersion2;
            m_productVersion3 = productVersion3;
            m_productVersion4 = productVersion4;
            
        }
        /// <summary>
        /// Returns OKAY only after a key passes Validate, and the accepted key is then saved in
        /// Program.Settings.LicenseKey; an unreachable server, a blacklisted stored key, a
        /// cancelled prompt or a key that Validate reports as blacklisted all return early.
        /// </summary>
        public LicensingResult ObtainLicense()
        {
            if (CheckServerKillSwitch() != LicenseTextCheckResult.Ok)
            {
                return LicensingResult.NoLicenseAvailable;
            }

            // The empty check keeps the prompt path below in charge of the case where no key is
            // stored yet.
            if (Program.Settings.LicenseKey != "" && BlackList.Keys.Contains(Program.Settings.LicenseKey))
            {
                String msg = BlackList[Program.Settings.LicenseKey];
                InScreenDialogBox dialog = new InScreenDialogBox(InScreenDialogBox.MessageType.Confirm, msg, GUI.RetroStrings.PopUpWindowTitle_Error, new System.Drawing.Size(500, (int)30));
                dialog.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, MainForm.S_ScreenLocation, dialog.Size);
                dialog.ShowDialog();
                return LicensingResult.BlackListed;
            }
            // Starting at NoLicenseAvailable guarantees at least one pass through the loop.
            LicensingResult result = LicensingResult.NoLicenseAvailable;
            LicenseControl licenseControl = null;
            while (result != LicensingResult.OKAY)
            {
                // Re-read on each pass, because a failed key is cleared below so that the next
                // pass prompts again.
                string licenseKey = Program.Settings.LicenseKey;
                if (licenseKey == "")
                {
                    // The control is created once and then reused on each prompt, with its text
                    // reset to empty.
                    if (licenseControl == null) {
                        licenseControl = new LicenseControl();
                    }
                    licenseControl.LicenseKey = "";
                    InScreenDialogBox form;
                    form = new InScreenDialogBox(InScreenDialogBox.MessageType.None, licenseControl, "License", new System.Drawing.Size(512, (int)114));
                    form.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, MainForm.S_ScreenLocation, form.Size);
                    System.Windows.Forms.DialogResult result2 = form.ShowDialog();
                    if (result2 == System.Windows.Forms.DialogResult.Cancel)
                        return LicensingResult.NoLicenseAvailable;
                    // A dialog result other than OK or Cancel leaves licenseKey empty, so nothing
                    // is validated and the loop prompts again; an OK with an empty entry does the
                    // same.
                    if (result2 == System.Windows.Forms.DialogResult.OK)
                        licenseKey = licenseControl.LicenseKey;
                }
                if (licenseKey != "")
                {
                    string errorText = "";
                    result = Validate(licenseKey, out errorText);
                    if (result != LicensingResult.OKAY)
                    {
                        // Clearing the stored key makes the next pass show the prompt instead of
                        // retrying the same key.
                        Program.Settings.LicenseKey = "";
                        string errorText2 = "License was invalid";
                        // BlackListed has no case here, so it keeps the default text, and the
                        // reason in errorText is not shown.
                        switch (result)
                        {
                            case LicensingResult.NoLicenseAvailable:
                                errorText2 = GUI.RetroStrings.Licensing_NoLicenseAvailable;
                                break;
                            case LicensingResult.TamperedDLL:
                                errorText2 = GUI.RetroStrings.Licensing_DllTempered;
                                break;
                            case LicensingResult.Incorrect:
                            case LicensingResult.Invalid:
                            case LicensingResult.Expired:
                                errorText2 = GUI.RetroStrings.Licensing_Incorrect_ErrorMessage;
                                break;
                            case LicensingResult.IncorrectProduct:
                                errorText2 = GUI.RetroStrings.Licensing_IncorrectProductId;
                                break;
                            case LicensingResult.OKTooOldedProducts:
                                errorText2 = GUI.RetroStrings.Licensing_IncorrectProductVersion;
                                break;
                        }
                        InScreenDialogBox form;
                        form = new InScreenDialogBox(InScreenDialogBox.MessageType.Confirm, errorText2, GUI.RetroStrings.PopUpWindowTitle_Error, new System.Drawing.Size(500, (int)30));
                        form.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, MainForm.S_ScreenLocation, form.Size);
                        form.ShowDialog();

                        if (result == LicensingResult.BlackListed)
                        {
                            return LicensingResult.NoLicenseAvailable;
                        }
                    }
                    else
                    {
                        // The setting is written only when the key changed, so a stored key that
                        // validates is not assigned again.
                        if (Program.Settings.LicenseKey != licenseKey)
                        {
                            Program.Settings.LicenseKey = licenseKey;
                        }
                    }

                }


            }

            return result;
        }

        /// <summary>
        /// Checks run cheapest first: empty key, DLL token, blacklist, then the Validator, whose A
        /// and B values are checked only after it returns OKAY; errorText is filled only for a
        /// blacklisted key.
        /// </summary>
        public LicensingResult Validate(string licenseKey, out string errorText)
        {
            errorText = "";
            if (licenseKey == null || licenseKey == "")
            {
                return LicensingResult.NoLicenseAvailable;
            }
            // Runs before any key is decoded, so a DLL with a different public key token fails
            // every key with TamperedDLL.
            if (!CheckAssemblyPublicToken())
            {
                return LicensingResult.TamperedDLL;
            }
            // Check the blacklist
            if (Licensing.BlackList.Keys.Contains(licenseKey))
            {
                errorText = Licensing.BlackList[licenseKey];
                return LicensingResult.BlackListed;
            }
            X x = new X();
            // The Validator fills x through the ref parameter, and A and B are read from it below.
            LicensingResult result = new Validator().Validate(licenseKey, ref x);
            if (result != LicensingResult.OKAY)
            {
                return result;
            }
            if (m_productId != x.A)
            {
                return LicensingResult.IncorrectProduct;
            }
            // Any B value of 0 or below is refused, and every value of 1 or more passes.
            if (x.B < 1)
            {
                return LicensingResult.OKTooOldedProducts;
            }
            return LicensingResult.OKAY;

        }
        #endregion
        /// <summary>
        /// Returns the dictionary of blacklisted keys. This can be added to in code.
        /// </summary>
        public static Dictionary<string, string> BlackList
        {
            get
            {
                return Licensing.m_blackList;
            }
        }
        #region Private methods

        /// <summary>
        /// Shared by GetBlackListedLicenses and CheckServerKillSwitch to skip the network request
        /// when no connection is reported.
        /// </summary>
        private static bool IsConnectedToInternet()
        {
            int desc; 
            return InternetGetConnectedState(out desc, 0);
        }    

        #region Public methods 
        /// <summary>
        /// Returns false when no connection is reported or when any exception occurs while reading;
        /// lines read before a failure stay in BlackList. Calling it twice throws on the first
        /// duplicate key, which the catch turns into false.
        /// </summary>
        public static bool GetBlackListedLicenses()
        {
            // If not connected to internet then stop the proceedings
            if (!IsConnectedToInternet()) {
                return false;
            }

            
            #region Get Blacklisted Keys

            // We add the blacklisted words to a dictionary of Code : Reason.

            try
            {
                // Both the response and its stream are disposed when the block ends, even when
                // parsing throws.
                using(var response = (HttpWebResponse)GetHttpWebRequest(URL_BLACKLIST_TEXT).GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    string line = "";
                    while ((line = reader.ReadLine()) != null)
                    {
                        // A line without a comma is skipped. For example, ABC-123,"Refunded" adds
                        // the key ABC-123 with the reason Refunded once the surrounding quotes are
                        // trimmed; the key itself is not trimmed.
                        int index = line.IndexOf(",");
                        if (index != -1)
                        {
                            string code = line.Substring(0, index);
                            string reason = line.Substring(index + 1).Trim(new char[] { '"' });
                            Licensing.BlackList.Add(code, reason);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
            #endregion
        }
        /// <summary>
        /// HttpWebRequest throws a WebException for a failed connection and for an error status
        /// code, and both are caught by the callers.
        /// </summary>
        private static HttpWebRequest GetHttpWebRequest(string url) {
            return (HttpWebRequest)WebRequest.Create(url);
        }

        #region Kill swtich
        // Check the website and see if we have a valid link
        public static LicenseTextCheckResult CheckServerKillSwitch()
        {
            // If not connected to internet then stop the proceedings
            if (!IsConnectedToInternet()) {
                // Shows a dialog that blocks the caller until it is closed, then reports
                // NoInternet, which ObtainLicense treats as no license.
                String msg = GUI.RetroStrings.Licensing_CouldNotConnect;
                InScreenDialogBox dialog = new InScreenDialogBox(InScreenDialogBox.MessageType.Confirm, msg, GUI.RetroStrings.PopUpWindowTitle_Error, new System.Drawing.Size(500, (int)30));
                dialog.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, MainForm.S_ScreenLocation, dialog.Size);
                dialog.ShowDialog();
                return LicenseTextCheckResult.NoInternet;
            }
            try
            {
                // Only the request succeeding matters here, so the response is disposed at once
                // without being read.
                using(var response = (HttpWebResponse)GetHttpWebRequest(URL_LICENSE_TEXT).GetResponse())
                {
                }
            }
            catch (Exception)
            {
                // Any exception, including an error status such as a missing file, is reported as
                // NoLicense after the user closes the dialog.
                String msg = GUI.RetroStrings.Licensing_KillSwitch;
                InScreenDialogBox dialog = new InScreenDialogBox(InScreenDialogBox.MessageType.Confirm, msg, GUI.RetroStrings.PopUpWindowTitle_Error, new System.Drawing.Size(500, (int)30));
                dialog.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, MainForm.S_ScreenLocation, dialog.Size);
                dialog.ShowDialog();
                return LicenseTextCheckResult.NoLicense;
            }
            return LicenseTextCheckResult.Ok;
        }
        /// <summary>
        /// Only Ok lets ObtainLicense go on to check keys.
        /// </summary>
        public enum LicenseTextCheckResult
        {
            Ok,
            NoInternet,
            NoLicense
        }
        #endregion
        #endregion

        #region Temper Checking
        /// <summary>
        /// Equals compares ordinally, so the match depends on GetAssemblyPublicKeyToken producing
        /// lowercase hex.
        /// </summary>
        private bool CheckAssemblyPublicToken()
        {
            // cylerelLicensing.dll is expected next to the executing assembly. LoadFrom throws if
            // it is missing, and that exception is not caught here.
            string pathOfDLL = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\cylerelLicensing.dll";
            Assembly licensingDll = Assembly.LoadFrom(pathOfDLL);
            string pt = GetAssemblyPublicKeyToken(licensingDll);
            return "ac6b32dedf84d540".Equals(pt);
        }
        /// <summary>
        /// Returns an empty string for an unsigned assembly, whose token is null or empty, and
        /// throws only for a null assembly.
        /// </summary>
        public static string GetAssemblyPublicKeyToken(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            byte[] bytes = assembly.GetName().GetPublicKeyToken();
            if (bytes == null || bytes.Length == 0)
            {
                return "";
            }

            // Each byte becomes two lowercase hex digits, joined in order; for example, the bytes
            // 0x0A and 0xFF give "0aff". Aggregate would throw on an empty sequence, which the
            // check above rules out.
            return bytes.Select(x => x.ToString("x2")).Aggregate((x, y) => x + y);
        }
        #endregion
        #endregion
    }
}
