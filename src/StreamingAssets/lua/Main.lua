-- The game's main script: LuaManager runs it once the resources are up to date.
print("Main.lua: Lua started")

local core = {}

-- Commands C# sends to Lua (the SDK listener's messages come through ControllerSDK).
function core:sendCommand(ctrlName, cmdId, ...)
    print("Main.lua: sendCommand", ctrlName, cmdId, ...)
end

function core:gc()
    collectgarbage("collect")
end

function core:finalize()
    print("Main.lua: finalize")
end

function getCoreInstance()
    return core
end
