// Stand-in for the client of the maker's registration and licence server (PRINONEX_WEB.Registration), which can't be
// had here. It always refuses: no installation is allowed, no newer updater is offered, no trial run is counted.
using System;

namespace PRINONEX.PRINONEX_WEB
{
    public class Registration
    {
        /// <summary>Whether this serial number may be installed on the machine with this configuration number.</summary>
        public bool AllowInstallation(string SerialNo, string PackageFAYear, int EditionType, string ConfigurationNo)
        {
            return false;
        }

        /// <summary>Whether the server holds an update application newer than the given version.</summary>
        public bool Get_Latest_Updater_version(double UpdaterVersion)
        {
            return false;
        }

        /// <summary>Counts one run of the trial copy with this activation code.</summary>
        public void Update_Trial_Counter(long ActivationCode)
        {
            throw new InvalidOperationException("The registration server refused the trial counter update.");
        }
    }
}
