/*
 * Fills four ref strings with a file's version parts, using the private part as the revision;
 * sError is only set on trouble and never cleared, so callers should pass it in empty.
 */
using System;
using System.Diagnostics;

namespace SolvoRio.UpdateManager.Webservice_Controller.Classes
{
    public class Client_Info
    {
        //version of a file from its version resource
        public void GetFileVersion(string sFilename, ref string sMajor, ref string sMinor, ref string sBuild, ref string sRevision, ref string sError)
        {
            try
            {
                FileVersionInfo VersionInfo = FileVersionInfo.GetVersionInfo(sFilename);

                sMajor = VersionInfo.FileMajorPart.ToString();
                sMinor = VersionInfo.FileMinorPart.ToString();
                sBuild = VersionInfo.FileBuildPart.ToString();
                sRevision = VersionInfo.FilePrivatePart.ToString();

                // A file without a version resource gives parts of 0 and throws nothing, so only
                // this message marks that case.
                if (VersionInfo.FileVersion == null)
                {
                    sError = "No version information in " + sFilename;
                }
            }
            catch (Exception ex)
            {
                // A missing file throws; all parts become "0" here as well.
                sMajor = "0";
                sMinor = "0";
                sBuild = "0";
                sRevision = "0";
                sError = ex.Message;
            }
        }
    }
}
