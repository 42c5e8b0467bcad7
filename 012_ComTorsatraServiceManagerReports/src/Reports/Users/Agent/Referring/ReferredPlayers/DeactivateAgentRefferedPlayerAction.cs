namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    internal class DeactivateAgentRefferedPlayerAction : AgentRefferedPlayerActivityAction
    {
        /// <summary>
        /// Configures the shared activity action with recoveryLink off. Only the permission
        /// differs.
        /// </summary>
        public DeactivateAgentRefferedPlayerAction() : base(recoveryLink: false) { }

        protected override string Permission => "Deactivate agent-player link (Agent Explorer)";
    }
}
