/*
 * Supplies a banner image and its link, cached as files in a fixed subfolder of the user's roaming
 * application data folder. Init creates that folder and loads the cached banner and link, falling
 * back to an embedded resource and a default link. GetNextBanner downloads a new banner and link
 * into separate "Next" staging files without touching the ones in use. Close then moves those
 * staging files over the current ones, so a downloaded banner first appears after the next Init.
 * Network and file errors in both steps are swallowed, leaving the previous files in place.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Retro.Managing
{
    class BannerManager
    {
        string m_bannerURL = "";
        string m_bannerLinkURL = "";

        string m_defaultBannerResource = "";
        string m_defaultBannerLink = "";

        string m_bannerPath = "";
        string m_bannerLinkPath = "";

        string m_newBannerPath = "";
        string m_newBannerLinkPath = "";

        Bitmap m_bannerBitmap;
        string m_bannerLink = "";
        
        public Bitmap BannerBitmap
        {
            get { return m_bannerBitmap; }
        }

        public string BannerLink
        {
            get { return m_bannerLink; }
        }

        /// <summary>
        /// Must run before GetNextBanner and Close, because every file path is empty until it is
        /// set here.
        /// </summary>
        public void Init(string bannerURL, string bannerLinkURL, string defaultBannerResource, string defaultBannerLink)
        {
            m_bannerURL = bannerURL;
            m_bannerLinkURL = bannerLinkURL;

            m_defaultBannerResource = defaultBannerResource;
            m_defaultBannerLink = defaultBannerLink;
            
            // Set and create (if necessary) banner application folder
            string cylerelPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cylerel";
            string bannerApplicationFolder = cylerelPath + "\\DSP Retro";

            // Both directory levels are checked and created separately before any banner file is
            // read or written.
            if (!Directory.Exists(cylerelPath))
                Directory.CreateDirectory(cylerelPath);
            if (!Directory.Exists(bannerApplicationFolder))
                Directory.CreateDirectory(bannerApplicationFolder);

            m_bannerPath = bannerApplicationFolder + "\\Banner.png";
            m_bannerLinkPath = bannerApplicationFolder + "\\BannerLink.txt";
            m_newBannerPath = bannerApplicationFolder + "\\NextBanner.png";
            m_newBannerLinkPath = bannerApplicationFolder + "\\NextBannerLink.txt";

            // Set current banner and link to downloaded or default ones
            if (File.Exists(m_bannerPath))
            {
                // A Bitmap loaded from a file keeps that file locked while it exists, which is why
                // Close disposes it before deleting the file.
                m_bannerBitmap = new Bitmap(m_bannerPath);
            }
            else
            {
                System.Type thisExe = typeof(MainForm);
                // This loads a manifest resource named by m_defaultBannerResource from the
                // assembly that contains MainForm.
                m_bannerBitmap = new Bitmap(thisExe, m_defaultBannerResource);
            }
            
            if(File.Exists(m_bannerLinkPath))
            {
                // The whole file becomes the link, including any trailing newline it holds.
                m_bannerLink = File.ReadAllText(m_bannerLinkPath);
            }
            else
            {
                m_bannerLink = m_defaultBannerLink;
            }
        }

        /// <summary>
        /// When a staged banner replaces an existing one, m_bannerBitmap is disposed, so
        /// BannerBitmap must not be used after Close.
        /// </summary>
        public void Close()
        {
            try
            {
                // Overwrite current banner and link in preparation for next time
                // Ignore if unable to delete/overwrite file
                if (File.Exists(m_newBannerPath))
                {
                    if (File.Exists(m_bannerPath))
                    {
                        // Ensure this file isn't being read
                        m_bannerBitmap.Dispose();
                        File.Delete(m_bannerPath);
                    }
                    // File.Move throws if the destination exists, hence the delete just before it.
                    File.Move(m_newBannerPath, m_bannerPath);
                }

                if (File.Exists(m_newBannerLinkPath))
                {
                    if (File.Exists(m_bannerLinkPath))
                    {
                        File.Delete(m_bannerLinkPath);
                    }
                    // A staged link is promoted on its own, so a new banner can end up paired with
                    // the old link and the reverse.
                    File.Move(m_newBannerLinkPath, m_bannerLinkPath);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs synchronous web requests on the calling thread. The link is fetched only after the
        /// banner was fetched and saved, because both requests share the outer try.
        /// </summary>
        public void GetNextBanner()
        {
            // Temporary banner
            if (InternetCS.IsConnectedToInternet())
            {
                try
                {
                    using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(m_bannerURL).GetResponse())
                    {
                        Image image = Image.FromStream(response.GetResponseStream());
                        // The image goes to the staging path, not the current banner path, which
                        // may still be locked by m_bannerBitmap.
                        image.Save(m_newBannerPath);

                        image.Dispose();
                    }

                    // Banner link
                    try
                    {
                        using (HttpWebResponse newResponse = (HttpWebResponse)WebRequest.Create(m_bannerLinkURL).GetResponse())
                        {
                            Stream newStream = newResponse.GetResponseStream();
                            using (Stream fileStream = File.Create(m_newBannerLinkPath))
                            {
                                // The link response is copied byte for byte, so the file holds
                                // exactly what the link URL returned.
                                newStream.CopyTo(fileStream);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Wraps the WinINet InternetGetConnectedState call.
        /// </summary>
        private class InternetCS
        {
            //Creating some functions 
            //to access dll
            [DllImport("wininet.dll")]
            private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

            public static bool IsConnectedToInternet()
            {
                int desc;
                // The connection-description flags are discarded; only the true or false result is
                // used.
                return InternetGetConnectedState(out desc, 0);
            }
        }
    }
}
