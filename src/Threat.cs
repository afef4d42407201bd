namespace SpaceAlert_MissionCreator {
    /// <summary>
    /// One threat of a random mission. MainFrame turns it into a grid row, so zone and timeTPlus
    /// hold the grid's texts: zone is "Rot", "Weiß" or "Blau" for an external threat and "" for an
    /// internal one, timeTPlus is "1" to "8".
    /// </summary>
    public class Threat {
        public bool externalThreat;
        public bool seriousThreat;
        public string zone;
        public string timeTPlus;
        public int secondsToDeploy;
    }
}
