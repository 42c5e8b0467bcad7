/*
 * Turns the game, machine and room codes of a TUsedGameParameters into BLBaseGUID values, each
 * built once in the constructor with 0 first and the code cast to long second. The readonly fields
 * keep them fixed, and each property only returns its field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLUsedGameParameters
    {
        #region Private Members
        private readonly BLBaseGUID game;
        private readonly BLBaseGUID machine;
        private readonly BLBaseGUID room;
        #endregion

        #region Constructor
        /// <summary>
        /// A null argument, where its type allows one, throws on the first read and no instance is
        /// made.
        /// </summary>
        public BLUsedGameParameters(TUsedGameParameters usedGameParameters) 
        {
            this.game = new BLBaseGUID(0, (long)usedGameParameters.game);
            this.machine = new BLBaseGUID(0, (long)usedGameParameters.machine);
            this.room = new BLBaseGUID(0, (long)usedGameParameters.room);
        }
        #endregion

        #region Properties

        public BLBaseGUID Game 
        {
            get 
            {
                return this.game;
            }
        }
        public BLBaseGUID Machine 
        {
            get 
            {
                return this.machine;
            }
        }
        public BLBaseGUID Room
        {
            get 
            {
                return this.room;
            }
        }
        #endregion

    }
}
