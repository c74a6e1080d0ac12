/// <summary>
/// Internal generic holder that keeps one T0 value and one T1 value in private fields.
/// </summary>
[System.Diagnostics.DebuggerDisplay("Name={Name}, FactorIndex={FactorIndex}")]
internal sealed class FactorEntry<T0, T1>
{
    private T0 _fctRoolIndex;
    private T1 _factors;
}
