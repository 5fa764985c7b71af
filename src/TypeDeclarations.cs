/*
 * Declares one enum and two delegate types for use across this namespace.
 */
namespace Qualerex.MassScheduling.Common.UI
{   
    public enum PatientEmailsLevel { SPS, PatientKey }
    public delegate void dlgDeselectPatients(System.Collections.Generic.List<decimal> patientsToRemove);
    public delegate void dlgProblematicMailChanged();
}
