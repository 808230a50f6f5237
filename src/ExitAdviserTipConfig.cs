using System.Collections.Generic;

/// <summary>
/// The exit screen's adviser tips, from the ExitConfig file, each with its sign-in count.
/// </summary>
public class ExitAdviserTipConfig
{
    public List<ExitAdviserTipConfig> adviserTipConfigs;

    public int adviserQianDaoCount;
}
