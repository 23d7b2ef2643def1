/*
 * Decides whether the application runs in premium, trial or lite mode, and keeps a connected
 * device's copy of the subscription in step with the local one. StartLicenseManager applies the
 * edition set by InitializeLicenseManager. For the SecondShooter edition the result then comes
 * from a message exchange: SecondShooterDetected asks the device for its GUID,
 * SecondShooterGUIDRecieved requests four UI settings, and SecondShooterUISettingReceived stores
 * each reply and runs CheckSecondShooterLicense when the next-bill date arrives.
 * ProcessSecondShooterLicense switches the edition, pushes changed values to the device and
 * persists them. Flags in SettingsStore let a later session retry an update or a validation that
 * could not run.
 */
namespace daldaDex.Shared
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Management;
	using System.Windows.Forms;

	internal struct SubOption
	{
		/// <summary>
		/// BillFrequency is always 1, and only the Life period is non-recurring, so Month and Year
		/// renew.
		/// </summary>
		public string BillFrequency { get { return "1"; } }
		public bool Recurring { get { return BillPeriod != "Life"; } }
		public string LongDesc;
		public string ShortDesc;
		public string BillPeriod;
		public float Amount;
		/// <summary>
		/// Invariant culture keeps a period separator, so 9.95 stays 9.95 on any machine.
		/// </summary>
		public string AmountStr { get { return Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture); } }
		/// <summary>
		/// The lifetime option reads "Lifetime - one-time payment ($149.95) &lt;i&gt;PayPal or
		/// credit card required&lt;/i&gt;"; the amount here uses the current culture.
		/// </summary>
		public string PurchaseStr { get { return String.Format("{0} (${1:F2}) <i>PayPal {2} required</i>", LongDesc, Amount, (Recurring) ? "account" : "or credit card"); } }
	}

	internal class LicenseManager
	{
		private static LicenseManager manager;
		public static LicenseManager Manager
		{
			// Created on first access and shared from then on.
			get { return manager ?? (manager = new LicenseManager()); }
		}
		private Edition edition;

		/// <summary>
		/// Until an install date is read from the device or the subscription search, the trial runs
		/// from when this object was created.
		/// </summary>
		private DateTime installDate = DateTime.UtcNow;
		private DateTime lastTrialPromptDate;
		/// <summary>
		/// These last-seen values record what the device reported or was last sent, so
		/// SendLicenseToSecondShooter writes only values that changed.
		/// </summary>
		private string lastSecondShooterGUID;
		private string lastSSBillPeriod;
		private string lastSSProfileID;
		private string lastSSNextBillDate;
		private string lastSSInstallDate;
		private bool _expireCanceledSubscriptions;

		public string SecondShooterGUID { get; set; } = "";
		public bool PremiumMode { get; private set; }
		public bool TrialMode { get; private set; }
		public const string kInitializeSecondShooter = "InitializeSecondShooter";
		/// <summary>
		/// Keys in the local settings store; the SS keys below name UI settings on the device.
		/// </summary>
		private const string kInstallDate = "InstallDate";
		private const string kLastTrialPromptDate = "LastTrialPromptDate";
		private const string kBillingPeriod = "BillingPeriod";
		private const string kProfileID = "ProfileID";
		private const string kNextBillDate = "NextBillDate";

		private const string kBillingPeriodSS = "Billing1";
		private const string kProfileIDSS = "Profile1";
		private const string kNextBillDateSS = "NextBill";
		private const string kInstallDateSS = "Install1";

		private const string KLicenseUpdateRequired = "LicenseUpdateRequired";
		private const string KLicenseValidationRequired = "LicenseValidationRequired";
		private const string kLastSecondShooterGUID = "LastSecondShooterGUID";

		private PayPalManager payPalManager { get { return PayPalManager.Manager; } }

		public readonly List<SubOption> SubOptions = new List<SubOption>
		{
			new SubOption { LongDesc= "Monthly with automatic renewal", ShortDesc = "Renews Monthly", BillPeriod = "Month", Amount = 9.95f},
			new SubOption { LongDesc = "Annual with automatic renewal", ShortDesc = "Renews Annually", BillPeriod = "Year", Amount = 99.95f },
			new SubOption { LongDesc = "Lifetime - one-time payment", ShortDesc = "Lifetime", BillPeriod = "Life", Amount = 149.95f }
		};

		public void InitializeLicenseManager()
		{
			LogHelper.SendVerbose("** LicenseManager.InitializeLicenseManager");
			// Must run before StartLicenseManager, which branches on this edition.
			edition = Edition.DorvaNia;
		}

		public void StartLicenseManager()
		{
			LogHelper.SendVerbose("** LicenseManager.StartLicenseManager");

			// USB is enabled only for the SecondShooter edition.
			USBController.USBEnabled = IsSecondShooter;

			if (IsDorvaNia)
			{
				Network.SupportedProtocolType = ProtocolType.DorvaNia;
				Network.SupportedDeviceTypes = new List<DeviceType> { DeviceType.DorvaNia };
				LogHelper.SendMsg("LicenseManager: DorvaNiaEdition");
				PremiumMode = true;
				TrialMode = false;
				return;
			}
			if (IsSecondShooter)
			{
				// Handling of SS state is controlled by returned UI setting values and discovery of new device
				LogHelper.SendVerbose("LicenseManager: SecondShooterEdition");
				Network.SupportedProtocolType = ProtocolType.SecondShooter;
				Network.SupportedDeviceTypes = new List<DeviceType> { DeviceType.SecondShooter1, DeviceType.SecondShooter2, DeviceType.SecondShooter3 };
				// Premium only while the trial lasts; CheckSecondShooterLicense can switch it once
				// device settings arrive.
				TrialMode = InTrialPeriod;
				PremiumMode = TrialMode;
			}
		}

		public bool IsDorvaNia
		{
			get { return edition == Edition.DorvaNia; }
		}

		public bool IsSecondShooter
		{
			get { return edition == Edition.SecondShooter; }
		}

		public int TrialDaysRemaining
		{
			// Rounded to whole days: 10.4 days after install leaves 19.6, shown as 20; after
			// expiry it goes negative, e.g. -15 at 45 days.
			get { return (int)Math.Round(installDate.AddDays(30).Subtract(DateTime.UtcNow).TotalDays); }
		}

		private bool InTrialPeriod
		{
			// True up to and including the moment 30 days after installDate.
			get { return DateTime.UtcNow <= installDate.AddDays(30); }
		}

		public void DisplayTrialMode()
		{
			// Prompts at most once a day; lastTrialPromptDate starts at DateTime.MinValue, so the
			// first call in trial mode prompts.
			if(TrialMode && DateTime.UtcNow > lastTrialPromptDate.AddDays(1))
			{
				lastTrialPromptDate = DateTime.UtcNow;
				var trialForm = new TrialModeForm();
				if (trialForm.ShowDialog() == DialogResult.OK)
				{
					PurchaseForm.DisplayPayPalPurchase();
				}

				// The prompt date is persisted whatever the dialog result.
				WriteLicenseInfo();
			}
		}

		private void UseLiteEdition()
		{
			LogHelper.SendMsg("LicenseManager: LiteEdition"); // keep me, useful
			TrialMode = InTrialPeriod;
			PremiumMode = TrialMode;
			DisplayTrialMode();
			NotificationCenterManager.Instance.PostNotification("SettingsChanged");
		}

		private void UsePremiumEdition()
		{
			LogHelper.SendMsg("LicenseManager: PremiumEdition"); // keep me, useful
			PremiumMode = true;
			TrialMode = false;
			NotificationCenterManager.Instance.PostNotification("SettingsChanged");
		}

		public void SecondShooterDetected()
		{
			// The reply arrives through SecondShooterGUIDRecieved.
			Brain.SendGetDeviceGUID();
		}

		public void SecondShooterGUIDRecieved(String guid)
		{
			SecondShooterGUID = guid;
			lastSecondShooterGUID = guid;
			// A pending update from an earlier session is replayed before the four settings are
			// requested.
			UpdateOfflineSecondShooter();
			Brain.SendGetUISetting(kInstallDateSS);
			Brain.SendGetUISetting(kBillingPeriodSS);
			Brain.SendGetUISetting(kProfileIDSS);
			// The next-bill date is requested last, and its reply is the one that triggers
			// CheckSecondShooterLicense.
			Brain.SendGetUISetting(kNextBillDateSS);
		}

		public DateTime InstallDate
		{
			get { return installDate; }
			private set
			{
				LogHelper.SendVerbose(string.Format("InstallDate: set: {0}", value));
				// Dates before the Unix epoch are ignored, leaving the date, the trial state and
				// the store untouched.
				if(value < TimeHelper.UnixTimeEpoch)
				{
					return;
				}
				installDate = value;
				// Stored as whole seconds since the epoch and committed at once, then trial and
				// premium are recomputed.
				SettingsStore.WriteValue(kInstallDate, (int)installDate.Subtract(TimeHelper.UnixTimeEpoch).TotalSeconds);
				SettingsStore.CommitValues();
				TrialMode = InTrialPeriod;
				PremiumMode = TrialMode;
				NotificationCenterManager.Instance.PostNotification("SettingsChanged");
			}
		}

		public void SecondShooterUISettingReceived(string key, string value)
		{
			if (key.Equals(kInstallDateSS))
			{
				// An empty reply keeps the local date, but lastSSInstallDate still becomes empty,
				// so the next SendLicenseToSecondShooter writes the local date to the device.
				if (value != "")
				{
					DateTime installDate = Subscription.DateFromPayPalString(value);
					LogHelper.SendMsg(string.Format("InstallDate: read from Second Shooter: {0}", installDate));
					// Skips the setter when the date is unchanged, which avoids a store write and
					// a SettingsChanged notification.
					if (!installDate.Equals(this.installDate))
					{
						InstallDate = installDate;
					}
				}
				lastSSInstallDate = value;
			}
			else if (key.Equals(kBillingPeriodSS))
			{
				lastSSBillPeriod = value;
				payPalManager.Subscription.BillingPeriod = value;
			}
			else if (key.Equals(kProfileIDSS))
			{
				lastSSProfileID = value;
				payPalManager.Subscription.ProfileID = value;
			}
			else if (key.Equals(kNextBillDateSS))
			{
				lastSSNextBillDate = value;
				payPalManager.Subscription.NextBillDateStr = value;
				CheckSecondShooterLicense();
			}
		}

		private void CheckSecondShooterLicense()
		{
			// An empty billing period leads to lite mode, where premium depends only on the trial.
			if (String.IsNullOrEmpty(payPalManager.Subscription.BillingPeriod))
			{
				// we didn't find a Second Shooter with a Paypal profile
				ProcessSecondShooterLicense(false);
			}
			else
			{
				// When the search runs, the older install date wins, a not-found or expired
				// profile has its fields cleared, and premium follows the profile's active status.
				if (payPalManager.SearchForLicense())
				{
					// Check Install Date
					DateTime installDate = payPalManager.Subscription.InstallDate;
					LogHelper.SendMsg(string.Format("InstallDate: read from Parse: {0}", installDate));
					// Use the Parse date because it will generally be the older of the two
					if (installDate < this.installDate)
					{
						InstallDate = installDate;
					}
					if (payPalManager.Subscription.ProfileStatusIsNotFoundOrExpired)
					{
						ClearLicenseFields();
					}
					ProcessSecondShooterLicense(payPalManager.Subscription.ProfileStatusIsActive);
					SettingsStore.WriteValue(KLicenseValidationRequired, false);
				}
				else
				{
					// We couldn't search right now, check if SS has a valid next bill date
					DateTime nextBillDate = payPalManager.Subscription.NextBillDate;
					// Offline grace: a recurring subscription stays valid for 30 days past its
					// next bill date, so one due 10 days ago passes for 20 more days; a lifetime
					// one is valid only before the date itself.
					if (!payPalManager.Subscription.BillPeriodIsLifetime)
					{
						nextBillDate = nextBillDate.AddDays(30);
					}
					ProcessSecondShooterLicense(DateTime.UtcNow < nextBillDate);
					// ProcessSecondShooterLicenseValidationIfNeeded reads this flag to retry the
					// check later.
					SettingsStore.WriteValue(KLicenseValidationRequired, true);
					LogHelper.SendMsg("LicenseManager: will attempt to validate SS when Internet connection is available");
				}
			}
		}

		private void ProcessSecondShooterLicense(bool valid)
		{
			if (valid)
			{
				LogHelper.SendMsg("LicenseManager: valid SS license found");
				UsePremiumEdition();
			}
			else
			{
				LogHelper.SendMsg("LicenseManager: valid SS license NOT found");
				UseLiteEdition();
			}
			// always send to SS and always write
			SendLicenseToSecondShooter();
			WriteLicenseInfo();
			if (Brain.Online)
			{
				NotificationCenterManager.Instance.PostNotification(kInitializeSecondShooter);
			}
		}

		private void SendLicenseToSecondShooter()
		{
			// When Brain.Online is false nothing is sent; the flag lets UpdateOfflineSecondShooter
			// replay the values later.
			if (!Brain.Online)
			{
				LogHelper.SendMsg(string.Format("LicenseManager: postponing update to SS: {0}", SecondShooterGUID));
				SettingsStore.WriteValue(KLicenseUpdateRequired, true);
				return;
			}
			LogHelper.SendMsg("LicenseManager: send license info to SS");
			string installDatePayPal = Subscription.PayPalStringFromDate(installDate);
			// Each value is sent only when it differs from the last one seen or sent, and the
			// cached copy is updated after sending.
			if (!installDatePayPal.Equals(lastSSInstallDate))
			{
				LogHelper.SendMsg("InstallDate: write to Second Shooter");
				Brain.SendSetUISetting(kInstallDateSS, installDatePayPal);
				lastSSInstallDate = installDatePayPal;
			}
			if (!payPalManager.Subscription.BillingPeriod.Equals(lastSSBillPeriod))
			{
				Brain.SendSetUISetting(kBillingPeriodSS, payPalManager.Subscription.BillingPeriod);
				lastSSBillPeriod = payPalManager.Subscription.BillingPeriod;
			}
			if (!payPalManager.Subscription.ProfileID.Equals(lastSSProfileID))
			{
				Brain.SendSetUISetting(kProfileIDSS, payPalManager.Subscription.ProfileID);
				lastSSProfileID = payPalManager.Subscription.ProfileID;
			}
			string nextBillDatePayPal = payPalManager.Subscription.NextBillDateStr;
			if (!nextBillDatePayPal.Equals(lastSSNextBillDate))
			{
				Brain.SendSetUISetting(kNextBillDateSS, nextBillDatePayPal);
				lastSSNextBillDate = nextBillDatePayPal;
			}
		}

		private void UpdateOfflineSecondShooter()
		{
			// The flag is cleared even when the GUIDs differ, so the replay happens at most once.
			if (SettingsStore.ReadValue(KLicenseUpdateRequired, false))
			{
				if (lastSecondShooterGUID.Equals(SecondShooterGUID))
				{
					// One quick update for a second shooter from the previous session
					LogHelper.SendMsg(string.Format("LicenseManager: sending update from previous session to SS: {0}", SecondShooterGUID));
					Brain.SendSetUISetting(kBillingPeriodSS, payPalManager.Subscription.BillingPeriod);
					Brain.SendSetUISetting(kProfileIDSS, payPalManager.Subscription.ProfileID);
					Brain.SendSetUISetting(kNextBillDateSS, payPalManager.Subscription.NextBillDateStr);
				}
				SettingsStore.WriteValue(KLicenseUpdateRequired, false);
			}
		}

		public void ProcessSecondShooterLicenseValidationIfNeeded()
		{
			if (!IsSecondShooter)
			{
				return;
			}
			if (Brain.Online)
			{
				return;
			}
			if (!SettingsStore.ReadValue(KLicenseValidationRequired, false))
			{
				return;
			}
			// Runs only for the SecondShooter edition, when Brain.Online is false and an earlier
			// check could not search; the previous session's GUID is reused.
			SecondShooterGUID = lastSecondShooterGUID;
			LogHelper.SendMsg(string.Format("LicenseManager: attempting to validate SS discovered in last session: {0}", SecondShooterGUID));
			CheckSecondShooterLicense();
		}

		public void ProcessNewSubscription(bool showMessage)
		{
			// we've just verified a new iPN sent by Paypal to Parse
			SendLicenseToSecondShooter();
			WriteLicenseInfo();
			UsePremiumEdition();
			if (showMessage)
			{
				ZaldaTix.DisplayMessage("Your subscription to daldaDex for Second Shooter Premium has been activated!");
			}
		}

		public void ProcessCanceledSubscription()
		{
			// Clears and syncs the subscription but leaves PremiumMode as it is.
			ClearLicenseFields();
			SendLicenseToSecondShooter();
			WriteLicenseInfo();
		}


		private void ClearLicenseFields()
		{
			payPalManager.Subscription.BillingPeriod = "";
			payPalManager.Subscription.ProfileID = "";
			// Both dates become Subscription.PastDate, which the offline grace check compares with
			// the current time.
			payPalManager.Subscription.NextBillDate = Subscription.PastDate;
			payPalManager.Subscription.LastPayDate = Subscription.PastDate;
		}

		private void WriteLicenseInfo()
		{
			// The install date is not written here; the InstallDate setter persists it on its own.
			SettingsStore.WriteValue(kLastTrialPromptDate, (int)lastTrialPromptDate.Subtract(TimeHelper.UnixTimeEpoch).TotalSeconds);
			SettingsStore.WriteValue(kLastSecondShooterGUID, lastSecondShooterGUID);
			// the following Paypal values have been checked by a previous search before being written
			SettingsStore.WriteValue(kBillingPeriod, payPalManager.Subscription.BillingPeriod);
			SettingsStore.WriteValue(kProfileID, payPalManager.Subscription.ProfileID);
			SettingsStore.WriteValue(kNextBillDate, payPalManager.Subscription.NextBillDateStr);
			SettingsStore.CommitValues();
		}

		public bool ExpireCanceledSubscriptions
		{
			get { return _expireCanceledSubscriptions; }
			set
			{
				_expireCanceledSubscriptions = value;
				// Persisted and committed on every set.
				SettingsStore.WriteValue("ExpireCanceledSubscriptions", _expireCanceledSubscriptions);
				SettingsStore.CommitValues();
			}
		}

		public void ResetTrialModeDate()
		{
			LogHelper.SendMsg("InstallDate: resetting...");
			// Goes through the setter, which restarts the 30-day trial and turns trial premium
			// back on.
			InstallDate = DateTime.UtcNow;
		
			SendLicenseToSecondShooter();
			// A prompt date one day back lets DisplayTrialMode prompt on its next call.
			lastTrialPromptDate = DateTime.UtcNow.AddDays(-1);
			WriteLicenseInfo();
		}

		public void ExpireTrialModeDate()
		{
			LogHelper.SendMsg("InstallDate: expiring...");
			// Thirty-one days back is one day past the trial window, so the setter turns trial and
			// premium off and TrialDaysRemaining reads -1.
			InstallDate = DateTime.UtcNow.AddDays(-31);

			SendLicenseToSecondShooter();
			lastTrialPromptDate = DateTime.UtcNow.AddDays(-1);
			WriteLicenseInfo();
		}

		public void ClearSecondShooterLicense()
		{
			ClearLicenseFields();
			SendLicenseToSecondShooter();
			WriteLicenseInfo();
			// PremiumMode is not changed here; listeners are only told that settings changed.
			NotificationCenterManager.Instance.PostNotification("SettingsChanged");
		}

	}
}
