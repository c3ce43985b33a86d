/*
 * Tool selection mode: zero means all tools, one means the left-list display.
 */
namespace Tools.Models
{
    public enum ToolMode
    {
        AllTools = 0,
        ToolDisplayLeftList = 1,
    }
}
