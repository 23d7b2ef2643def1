/*
 * Checks licence and outside-service state once the main window is open. A Parse licence search
 * for an unknown device GUID finds no subscription. The DorvaNia edition is premium and not in
 * trial, with no billing period. Starting DMX with no interface raises the connect-failure
 * message. A stored Dropbox token no account accepts is cleared when Dropbox starts.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using daldaDex.Shared;
using Sniper.Lighting.DMX;
using Xunit;

namespace daldaDex.Tests
{
    public class LicenceTests
    {
        [Fact]
        public async Task ParseFindsNoSubscriptionForTheDeviceGuid()
        {
            Ui.Run(() => MainWindow.Open());
            var licence = LicenseManager.Manager;
            var guid = licence.SecondShooterGUID;
            // A fresh random GUID matches no stored subscription, so the search should end with
            // ProfileStatus "NotFound". The finally block puts the device's own GUID back for the
            // tests that run later.
            licence.SecondShooterGUID = Guid.NewGuid().ToString();
            try
            {
                var search = await ParseManager.Instance.SearchParseForLicenseAsync();
                Assert.True(search.Item1);
                Assert.Equal("NotFound", PayPalManager.Manager.Subscription.ProfileStatus);
                Assert.False(PayPalManager.Manager.Subscription.ProfileStatusIsActive);
            }
            finally
            {
                licence.SecondShooterGUID = guid;
            }
        }

        [Fact]
        public void DorvaNiaEditionIsPremiumWithoutAnyPaidSubscription()
        {
            Ui.Run(() => MainWindow.Open());
            var licence = LicenseManager.Manager;
            // The edition grants premium itself; its licence check (run by MainForm for Second Shooter) validates nothing.
            licence.ProcessSecondShooterLicenseValidationIfNeeded();
            Assert.True(licence.IsDorvaNia && licence.PremiumMode);
            Assert.False(licence.TrialMode);
            Assert.True(string.IsNullOrEmpty(PayPalManager.Manager.Subscription.BillingPeriod));
            Assert.False(PayPalManager.Manager.Subscription.ProfileStatusIsActive);
        }

        [Fact]
        public void DmxStartReportsNoDevice()
        {
            Ui.Run(() => MainWindow.Open());
            var failed = new ManualResetEventSlim();
            var shown = Brain.OnErrorMessage;
            // The handler replaces the shown one and signals only on this exact text. Wait(5000)
            // gives the start up to five seconds to fail.
            Brain.OnErrorMessage = m => { if (m == "DMX failed to connect") failed.Set(); };
            try
            {
                EventMode.Manager.StartDMX();
                Assert.True(failed.Wait(5000));
                Assert.False(DmxController<DMXProUSB>.Connected);
            }
            finally
            {
                Brain.OnErrorMessage = shown;
            }
        }

        [Fact]
        public void DropboxDropsAStoredTokenNoAccountAccepts()
        {
            Ui.Run(() => MainWindow.Open());
            SettingsStore.WriteValue("DropboxToken", "token of an earlier session");
            Dropbox.InitializeDropbox();
            Assert.False(Dropbox.Linked);
            // The default "unset" tells a deleted key apart from one that was emptied to "", which
            // is the state the assertion expects.
            Assert.Equal("", SettingsStore.ReadValue("DropboxToken", "unset"));
        }
    }
}
