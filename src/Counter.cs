/// <summary>
/// One static int shared program-wide; tests read it as DropObject's delivery count.
/// </summary>
public static class Counter
{
    public static int Count;
}
