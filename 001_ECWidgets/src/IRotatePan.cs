namespace ECWidgets
{
    /// <summary>
    /// The Position tab's page, one for each discipline (RotatePanPage for milling,
    /// TurnRotatePanPage for turning), as InfoPanelWindow holds it.
    /// </summary>
    public interface IRotatePan
    {
        bool RelativeToStock { get; }

        bool MoveAboutPart { get; }

        bool MoveAboutStock { get; }

        bool MoveAboutFixture { get; }

        void RefreshDatumPosition();
    }
}
