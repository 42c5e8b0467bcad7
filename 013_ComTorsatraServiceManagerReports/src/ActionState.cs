namespace Com.Torsatra.ServiceManager.ReportsBase
{
    #region Action state

    /// <summary>
    /// <p>Состояния действия объекта.</p>
    /// </summary>
    public enum ActionState
    {
        /// <summary>
        /// <p>[Русс] Действие объекта доступно в обычном режиме.</p>
        /// <p>[Engl] The object action is available in normal mode.</p>
        /// </summary>
        Normal,

        /// <summary>
        /// <p>[Русс] Действие объекта недоступно (дисаблено).</p>
        /// <p>[Engl] The object action is unavailable (disabled).</p>
        /// </summary>
        Disabled,

        /// <summary>
        /// <p>[Русс] Действие объекта скрыто.</p>
        /// <p>[Engl] The object action is hidden.</p>
        /// </summary>
        Invisible,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Normal"/>: the object action is available.</p>
        /// </summary>
        Enabled = Normal,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Disabled"/>: unavailable while the server is not authorized.</p>
        /// </summary>
        NotAuthorized = Disabled,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Invisible"/>: the object action is hidden.</p>
        /// </summary>
        Hidden = Invisible,
    }

    #endregion
}
