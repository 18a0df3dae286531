/*
 * Defines two enumerations; the first members, NONE and STOP, have value zero, so each is its
 * type's default.
 */
namespace DalroTix
{
    public enum TOOL_TYPE
    {
        NONE,
        POSITIONS_SELECTION,
        SET_STAGE_SIZE_BY_MEASURE,
        CREATE_POSITION,
        RENAME_POSITION,
        MOVE_POSITIONS,
        ROTATE_POSITIONS,
        CHANGE_SHELL_PARAMETERS
    }

    public enum WAVEFORM_STATUS
    {
        STOP,
        PAUSE,
        PLAY
    }
}
