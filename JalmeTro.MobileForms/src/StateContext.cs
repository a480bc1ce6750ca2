namespace JalmeTro.MobileForms
{
    /// <summary>
    /// Shared by the validation and action functions of a state machine: Parameter is what the
    /// user chose or pressed, TransitionParameter the ValidationParameter of the transition tried.
    /// </summary>
    public class StateContext
    {
        public string Parameter { get; set; }

        public string TransitionParameter { get; set; }
    }
}
