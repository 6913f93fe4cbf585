/*
 * Links a passage window editor to the model and adds no behaviour.
 */
namespace Pribeza.Quest2.WorkStation
{
    public class View_Editor_PassageWindow: View
	{
        public View_Editor_PassageWindow(Model model): base(model)
		{
		}
	}
}
