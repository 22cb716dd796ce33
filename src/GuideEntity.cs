using System;

/// <summary>
/// The app's answer to checkCloud; status 0 means a plot can be sped up.
/// </summary>
[Serializable]
public class GuideEntity
{
    public int status;
}
