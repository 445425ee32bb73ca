public enum CustomNetworkMessageTypes
{
    CharSelect,
    CharChoose
};
