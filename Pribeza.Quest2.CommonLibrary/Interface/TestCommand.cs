using System;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
    /// <summary>
    /// Class for store and send test object.
    /// </summary>
    [Serializable]
    public class TestCommand
    {
        /// <summary>
        /// ID of command.
        /// </summary>
        public int CommandId;
        /// <summary>
        /// Name of command.
        /// </summary>
        public string Caption;
        /// <summary>
        /// Time of executing command.
        /// </summary>
        public DateTime CommandTime;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TestCommand()
        {
            CommandId = 6;
            Caption = "Текст команды по умолчанию";
        }

        /// <summary>
        /// Contstructor with caption command.
        /// </summary>
        /// <param name="commandCaption">The caption command.</param>
        public TestCommand(string commandCaption) : this()
        {
            // Only this constructor sets CommandTime, using local time; after the default
            // constructor it stays DateTime.MinValue.
            Caption = commandCaption;
            CommandTime = DateTime.Now;
        }

        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <returns>Value of parameters as string.</returns>
        public override string ToString()
        {
            // CommandTime is formatted with the current culture, so this text may differ between
            // machines.
            return String.Concat(
                "Caption: "         , Caption,
                " CommandId: "      , CommandId,
                " CommandTime: "    , CommandTime);
        }
    }
}
