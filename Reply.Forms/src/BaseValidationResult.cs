using System.Collections.Generic;

namespace Reply.Forms
{
    /// <summary>
    /// The outcome of BaseViewModel.Validate: each invalid field's name with the rule it broke.
    /// </summary>
    public class BaseValidationResult
    {
        public Dictionary<string, BaseValidationType> Errors { get; } = new Dictionary<string, BaseValidationType>();

        public bool Valid
        {
            get { return Errors.Count == 0; }
        }
    }
}
