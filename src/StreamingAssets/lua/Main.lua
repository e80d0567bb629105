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

-- The Lua views of the package's Views.xml. ViewBase posts "ViewBase.OnInitDone" (name, view, skin,
-- skinTrans) when it has loaded a Lua view's skin; the view's table then becomes its luaView, and
-- ViewBase calls the table's callbacks with it.
local facade = LuaFramework.Facade.Instance

local View = {}
View.__index = View
for _, callback in ipairs({ "onSetArgs", "onAppearStart", "onAppearDone", "onDisappearStart", "onDisappearDone", "onClick" }) do
    View[callback] = function(self) print("Main.lua: " .. self.name .. " " .. callback) end
end

local function class(base)
    local c = setmetatable({}, base)
    c.__index = c
    return c
end

-- The shop scene opens the icon panel over itself once it is shown.
local SceneShop = class(View)
function SceneShop:onSetArgs()
    print("Main.lua: SceneShop onSetArgs", self.view.args[0])
end
function SceneShop:onAppearDone()
    View.onAppearDone(self)
    self.view:ShowView("PanelIcon")
end

-- The icon panel's skin is its button: a tap closes the panel, and the shop goes back to the portal.
local PanelIcon = class(View)
function PanelIcon:onAppearDone()
    View.onAppearDone(self)
    self.view:AddLuaClick(self.skin)
end
function PanelIcon:onClick()
    View.onClick(self)
    self.view:HideSelf()
end
function PanelIcon:onDisappearDone()
    View.onDisappearDone(self)
    self.view:GoBackScene()
end

local views = { SceneShop = SceneShop, PanelIcon = PanelIcon }
facade:AddObserver("ViewBase.OnInitDone", function(args)
    local view = views[args[0]]
    if view then
        args[1].luaView = setmetatable({ name = args[0], view = args[1], skin = args[2] }, view)
    end
end)

facade.viewCore:ShowView("SceneShop", "welcome")
