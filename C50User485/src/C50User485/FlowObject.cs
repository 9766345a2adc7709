/*
 * Pairs a flow definition with the button that activates it, keeping both as public fields.
 */
using System.Windows.Forms;
using FlowClass;

namespace C50User485 {
    /// <summary>
    /// 流程管理员类
    /// </summary>
    public class FlowObject {
        /// <summary>
        /// 流程图激活按钮
        /// </summary>
        public Button FlowButton;
        /// <summary>
        /// 流程图实体
        /// </summary>
        public FlowClass.FlowClass FlowDefinition;

        /// <summary>
        /// Stores both references as given, without checking either for null.
        /// </summary>
        public FlowObject(FlowClass.FlowClass fc, Button bt) {
            this.FlowButton = bt;
            this.FlowDefinition = fc;
        }
    }
}
