/// <summary>
/// Implemented by clickable objects that react to the HUD's Inspect action.
/// </summary>
public interface IObjectInspect
{
    void InspectObject();

}
