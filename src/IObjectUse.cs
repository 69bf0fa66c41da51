/// <summary>
/// Implemented by clickable objects that react to the HUD's Use action.
/// </summary>
public interface IObjectUse
{
    void UseObject();

}
