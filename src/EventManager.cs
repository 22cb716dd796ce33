/// <summary>
/// Game-wide events. EventUpdateLand is raised after a plot's data and view change.
/// </summary>
public class EventManager
{
    public static System.Action EventUpdateLand;
}
