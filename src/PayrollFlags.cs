/*
 * Immutable holder for an enabled flag, an integer value and an option flag, all fixed by the
 * constructor and exposed through plain getters.
 */
using Intuit.Payroll.Rules.Api;

internal class PayrollFlags {
    private bool enabled;
    private int value;
    private bool option;
    public PayrollFlags(bool enabled, int value, bool option) {
        this.enabled = enabled;
        this.option = option;
        this.value = value;
    }

    public bool Enabled() {
        return enabled;
    }

    public int GetValue() {
        return value;
    }

    public bool GetOption() {
        return option;
    }
}
