using System;
using System.Windows.Input;
using ValriRix;
using System.Diagnostics;
using System.IO;

namespace BackStage.Data.Commands
{
    /// <summary>
    /// Represnets the command that handles a workflow application being clicked.
    /// </summary>
    public class WorkflowCommand : ICommand
    {
        /// <summary>
        /// Gets which Workflow this command is.
        /// </summary>
        private Workflow.WorkflowAplications Application { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowCommand"/> class.
        /// </summary>
        /// <param name="application">The Workflow application.</param>
        public WorkflowCommand(Workflow.WorkflowAplications application)
        {
            Application = application;
        }

        /// <summary>
        /// <see cref="ICommand" />. Always returns true.
        /// </summary>
        public bool CanExecute(object parameter) { return true; }
        
        /// <summary>
        /// <see cref="ICommand"/>.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        public void Execute(object parameter)
        {
            // Applications outside these five cases do nothing when clicked.
            switch (Application)
            {
                case Workflow.WorkflowAplications.StockManager:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "StockManager.exe"));
                    break;
                case Workflow.WorkflowAplications.MachineManager:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "MachineManager.exe"));
                    break;
                case Workflow.WorkflowAplications.Settings:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "CalveZa.exe"));
                    break;
                case Workflow.WorkflowAplications.ToolkitManager:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "ToolkitAssistant.exe"));
                    break;
                case Workflow.WorkflowAplications.FixtureManager:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "FixtureManager.exe"));
                    break;
            }
        }
    }
}
