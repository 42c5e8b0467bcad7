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

        /// <summary>
        /// <p>[Engl] The same as <see cref="Disabled"/>: shown but unavailable.</p>
        /// </summary>
        Visible = Disabled,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Disabled"/>: unavailable for the selection.</p>
        /// </summary>
        NotAllowed = Disabled,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Normal"/>: available.</p>
        /// </summary>
        Chosen = Normal,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Normal"/>: available.</p>
        /// </summary>
        Enable = Normal,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Normal"/>: available.</p>
        /// </summary>
        Allowed = Normal,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Normal"/>: available.</p>
        /// </summary>
        ACTIVE = Normal,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Disabled"/>: unavailable while the object state is unknown.</p>
        /// </summary>
        UNKNOWN = Disabled,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Disabled"/>: unavailable.</p>
        /// </summary>
        INACTIVE = Disabled,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Invisible"/>: hidden: the selection is not an object of this action.</p>
        /// </summary>
        IncorrectSelectedObject = Invisible,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Disabled"/>: unavailable for the selected object.</p>
        /// </summary>
        InvalidSelectedObject = Disabled,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Invisible"/>: hidden.</p>
        /// </summary>
        Hide = Invisible,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Normal"/>: available.</p>
        /// </summary>
        NORMAL = Normal,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Normal"/>: available.</p>
        /// </summary>
        Default = Normal,

        /// <summary>
        /// <p>[Engl] The same as <see cref="Disabled"/>: unavailable.</p>
        /// </summary>
        Error = Disabled,
    }

    #endregion
}
