// Stand-in for the maker's taldario.Tools library: the step, the number of steps and the text of
// a progress report.
using System;

namespace taldario.Tools
{
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int currentStep, int maxSteps, string description)
        {
            CurrentStep = currentStep;
            MaxSteps = maxSteps;
            Description = description;
        }

        public int CurrentStep { get; private set; }
        public int MaxSteps { get; private set; }
        public string Description { get; private set; }
    }
}
