namespace Rewired {
    /// <summary>
    /// A controller template that exposes its left pedal, right pedal and slide as read-only axes.
    /// </summary>
    public interface IFlightPedalsTemplate : IControllerTemplate {

        IControllerTemplateAxis leftPedal { get; }
        IControllerTemplateAxis rightPedal { get; }
        IControllerTemplateAxis slide { get; }
    }
}
