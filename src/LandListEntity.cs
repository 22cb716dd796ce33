/*
 * Wraps the array of plot entries that the plot list's JSON holds.
 */
using System;

[Serializable]
public class LandListEntity
{
    public LandEntity[] landList;
}
