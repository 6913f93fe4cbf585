/*
 * Declares a delegate type that takes no arguments and returns nothing.
 */
namespace Pribeza.Quest2.CommonLibrary {
    public delegate void DCheckHaspImmediatelly();
}
