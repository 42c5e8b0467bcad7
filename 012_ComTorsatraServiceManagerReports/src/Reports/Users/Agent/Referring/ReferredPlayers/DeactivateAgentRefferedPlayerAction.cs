namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    internal class DeactivateAgentRefferedPlayerAction : AgentRefferedPlayerActivityAction
    {
        /// <summary>
        /// Configures the shared activity action with activateLink off. Only the permission
        /// differs.
        /// </summary>
        public DeactivateAgentRefferedPlayerAction() : base(activateLink: false) { }

        protected override string Permission => "Deactivate agent-player link (Agent Explorer)";

    }
}
