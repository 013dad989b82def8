/*
 * Result codes and callback delegate types for a test sequence.
 */
namespace Phoenix
{
    public enum BT
    {
        NONE = 0,
        PASS,
        CONT,
        BOTH
    }

    /// <summary>
    /// CallBack and TestFunctionCallBack have the same signature but are distinct delegate types,
    /// so an instance of one cannot be assigned to a variable of the other without wrapping it.
    /// </summary>
    public delegate TEST_RC CallBack(params object[] arguments);

    public delegate RC FunctionCallback(TestEntry entry);

    public enum RC
    {
        INFO,
        PASS,
        FAIL,
        CONT,
        ABORT,
    }

    public enum TEST_RC
    {
        PASS,
        FAIL,
        STOP,
        CONT,
    }

    public delegate TEST_RC TestFunctionCallBack(params object[] arguments);
}
