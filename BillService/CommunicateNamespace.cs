// 各服务引用了此命名空间但不用其中的类型：空声明即可使其存在（只在本项目内有效）
namespace CommunicateInterface.Zenvovel.Communicate.Communicate
{
}
