/*
 * Holds the email addresses of call-in letter recipients and tracks which are selected and which
 * of those have unusable addresses. The constructor loads every recipient once into
 * cachePatientEmails, keyed by SPS key or by person key depending on the level passed in.
 * selectedPatientsEmails and problematicPatientsEmails are subsets of that cache and hold the same
 * PersonEmail objects. Each add or remove recomputes isSingle from the selection size.
 * GetProblematicPatients hands out the live map, not a copy.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Velneto.RISr2.Datastore;
using Velneto.RISr2.Web.Security.Common;
using System.Data;

using Velneto.RISr2.Datastore.WebReference;



namespace Qualerex.MassScheduling.Common.UI
{
    public class DistributeMassSchedulingCallInLettersHelper
    {
        #region private members
        /// <summary>
        /// Every recipient loaded at construction. Entries are never added later;
        /// ReloadSinglePatientEmailDetails only updates addresses in place.
        /// </summary>
        private System.Collections.Hashtable cachePatientEmails;
        private System.Collections.Hashtable selectedPatientsEmails;
        /// <summary>
        /// The part of the selection whose address failed validation; its keys are also keys of
        /// selectedPatientsEmails.
        /// </summary>
        private System.Collections.Hashtable problematicPatientsEmails;
        private bool isSingle;
        /// <summary>
        /// Decides which loader runs, and whether keys are handled as person keys or SPS keys when
        /// adding and removing.
        /// </summary>
        private PatientEmailsLevel cacheLevel;

        #endregion

        #region C'tor
        public DistributeMassSchedulingCallInLettersHelper(List<decimal> keys, PatientEmailsLevel level)
        {
            cachePatientEmails = new Hashtable();
            selectedPatientsEmails = new Hashtable();
            problematicPatientsEmails = new Hashtable();
            cacheLevel = level;

            if (cacheLevel == PatientEmailsLevel.SPS)
            {
                LoadCacheFromSPS(keys);
            }
            else
            {
                LoadCacheFromPatientKey(keys);
            }
        }
        #endregion

        #region public methods
        public dlgDeselectPatients DeselectMethod { get; set; }
        public int ProblemticEmailNum
        {
            get
            {
                return problematicPatientsEmails.Count;
            }
        }

        public bool IsSingle
        {
            get
            {
                return isSingle;

            }
        }
        /// <summary>
        /// best for start of transaction when the SPSStatus doesnt tell us about
        /// problematic patients
        /// </summary>
        public void calcProblematicPatientEmails()
        {


            // Rebuilds the map from scratch over the current selection, using each entry's
            // IsProblematic flag.
            problematicPatientsEmails = new Hashtable();
            PersonEmail pe;
            foreach (decimal key in selectedPatientsEmails.Keys)
            {
                pe = (PersonEmail)selectedPatientsEmails[key];
                if (pe.IsProblematic)
                {
                    problematicPatientsEmails.Add(key, pe);
                }
            }

        }


        /// <summary>
        /// Looks the key up in the cache and adds it to the selection. Hashtable.Add throws if the
        /// key is already selected. A key missing from the cache gives null, and reading ActiveMail
        /// then throws. Example: selecting key 7 with an active address that fails IsValid puts 7
        /// in both maps, and if it is the only selected key, isSingle becomes true.
        /// </summary>
        public void addPerson(decimal personKey)
        {
            PersonEmail pe = cachePatientEmails[personKey] as PersonEmail;
            selectedPatientsEmails.Add(personKey, pe);
            isSingle = (selectedPatientsEmails.Keys.Count == 1);
            //problem count
            if (!PersonEmail.IsValid(pe.ActiveMail))
            {
                problematicPatientsEmails.Add(personKey, pe);

            }
        }

        /// <summary>
        /// Removing an absent key does nothing in a Hashtable, so keys that were never selected or
        /// never problematic are tolerated.
        /// </summary>
        public void removePerson(decimal personKey)
        {
            selectedPatientsEmails.Remove(personKey);
            problematicPatientsEmails.Remove(personKey);
            isSingle = (selectedPatientsEmails.Keys.Count == 1);
        }

        /// <summary>
        /// Same steps as addPerson, used when the cache is keyed by SPS.
        /// </summary>
        public void addSps(decimal spskey)
        {
            PersonEmail pe = cachePatientEmails[spskey] as PersonEmail;
            selectedPatientsEmails.Add(spskey, pe);
            isSingle = (selectedPatientsEmails.Keys.Count == 1);
            //problem count
            if (!PersonEmail.IsValid(pe.ActiveMail))
            {
                problematicPatientsEmails.Add(spskey, pe);

            }
        }

        public void removeSps(decimal spsKey)
        {
            selectedPatientsEmails.Remove(spsKey);
            problematicPatientsEmails.Remove(spsKey);
            isSingle = (selectedPatientsEmails.Keys.Count == 1);
        }

        /// <summary>
        /// Copies the keys into a list first, because RemovePatients removes from the map being
        /// read. The callback, if set, receives the same keys before the helper drops them itself.
        /// </summary>
        public void deselecProblematic()
        {
            List<decimal> keys = problematicPatientsEmails.Keys.OfType<decimal>().ToList();

            //if the method was implemented
            if (DeselectMethod != null)
            {

                DeselectMethod(keys);
            }
            RemovePatients(keys);
        }


        /// <summary>
        /// Used for sending initial email store information set (non problematic)-for batch level skipping down the email option.
        /// </summary>
        /// <returns></returns>
        public decimal[] GetValidatedMailsSPSDistributionInfo()
        {
            // Returns the selected keys minus the problematic ones, in hashtable order. Example:
            // selected {10, 11, 12} with 11 problematic gives [10, 12]; an empty selection gives
            // an empty array.
            List<decimal> keys = new List<decimal>();
            foreach (decimal key in selectedPatientsEmails.Keys)
            {
                if (!problematicPatientsEmails.ContainsKey(key))
                {
                    keys.Add(key);
                }
            }
            return keys.ToArray();
        }
        /// <summary>
        /// Skips the service call for an empty list. Column 0 is the SPS key used as the cache key,
        /// and the person data starts at column 1. A repeated SPS key in the result makes
        /// Hashtable.Add throw.
        /// </summary>
        public void LoadCacheFromSPS(List<decimal> keys)
        {
            if (keys.Count > 0)
            {
                DataSet ds = ((ServiceWse)RISDataStore.getInstance()).getPatientsEmailsBySPSs(keys.ToArray());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    PersonEmail pEmail;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        //personkey , pid, first, last, primary, secondary
                        pEmail = new PersonEmail((decimal)row[1], row[2].ToString(), row[3].ToString(), row[4].ToString(), row[5].ToString(), row[6].ToString());
                        cachePatientEmails.Add((decimal)row[0], pEmail);
                    }

                }
            }
        }

        /// <summary>
        /// Same as LoadCacheFromSPS, except rows start at the person key, which is both the cache
        /// key and PersonEmail's first argument.
        /// </summary>
        public void LoadCacheFromPatientKey(List<decimal> keys)
        {
            if (keys.Count > 0)
            {

                DataSet ds = ((ServiceWse)RISDataStore.getInstance()).getPatientsEmailsByPersonsKeys(keys.ToArray());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    PersonEmail pEmail;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        //personkey , pid, first, last, primary, secondary
                        pEmail = new PersonEmail((decimal)row[0], row[1].ToString(), row[2].ToString(), row[3].ToString(), row[4].ToString(), row[5].ToString());
                        cachePatientEmails.Add((decimal)row[0], pEmail);
                    }

                }

            }
        }




        /// <summary>
        /// Starts a fresh selection, so the keys passed in replace the earlier one instead of
        /// extending it. An empty list leaves isSingle false.
        /// </summary>
        public void AddPatients(List<decimal> keys)
        {
            //clear the results and the problematic list
            selectedPatientsEmails = new Hashtable();
            problematicPatientsEmails = new Hashtable();
            isSingle = false;

            foreach (decimal key in keys)
            {
                if (cacheLevel == PatientEmailsLevel.PatientKey)
                {
                    addPerson(key);
                }
                else
                {
                    addSps(key);
                }
            }

        }

        public void RemovePatients(List<decimal> keys)
        {
            foreach (decimal key in keys)
            {
                if (cacheLevel == PatientEmailsLevel.PatientKey)
                {
                    removePerson(key);
                }
                else
                {
                    removeSps(key);
                }
            }
        }


        /// <summary>
        /// Returns null unless exactly one entry is selected; in that case the loop runs once and
        /// yields that entry.
        /// </summary>
        public PersonEmail GetSinglePersonEmail()
        {
            if (selectedPatientsEmails.Count!=1)
            {
                return null;
            }

            PersonEmail pe=null;
            //allow to "run" over one key
            foreach (decimal key in selectedPatientsEmails.Keys)
            {
                pe = (PersonEmail)selectedPatientsEmails[key];
            }
            return pe;
        }

        /// <summary>
        /// Hashtable.Clone is shallow, so the selection holds the same PersonEmail objects as the
        /// cache and later address edits show in both. Problematic entries are then recomputed in
        /// one pass.
        /// </summary>
        public void SelectAllPatients()
        {
            selectedPatientsEmails = (Hashtable)cachePatientEmails.Clone();// clone
            isSingle = (selectedPatientsEmails.Keys.Count == 1);
            calcProblematicPatientEmails();
        }


        /// <summary>
        /// Return a problematic emails map
        /// </summary>
        /// <returns></returns>
        public Hashtable GetProblematicPatients()
        {
            // Returns the live map, so edits to its PersonEmail objects also reach the cache and
            // the selection.
            return problematicPatientsEmails;
        }



        /// <summary>
        /// Updates every cached entry of that person, whatever kind of key the cache uses.
        /// </summary>
        public void ReloadSinglePatientEmailDetails(decimal personKey)
        {
            // Always queries by person key, even when the cache is keyed by SPS; only the first
            // returned row is used.
            decimal[] personKeys = new decimal[]{personKey};
            DataSet ds = ((ServiceWse)RISDataStore.getInstance()).getPatientsEmailsByPersonsKeys(personKeys);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                PersonEmail pEmail = new PersonEmail((decimal)row[0], row[1].ToString(), row[2].ToString(), row[3].ToString(), row[4].ToString(), row[5].ToString());
                // Walks every cached value because, at SPS level, one person can appear under
                // several keys. Objects are updated in place, so selected and problematic entries
                // already hold the new addresses when the problematic map is rebuilt.
                foreach (PersonEmail oldPerEmail in cachePatientEmails.Values)
                {
                    if (oldPerEmail.PersonKey == pEmail.PersonKey)
                    {
                        oldPerEmail.PrimaryEmail = pEmail.PrimaryEmail;
                        oldPerEmail.SecondaryEmail = pEmail.SecondaryEmail;
                        calcProblematicPatientEmails();
                    }
                }
            }
        }

        #endregion

    }
}
