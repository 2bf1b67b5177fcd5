// One member a milestone: its name is the PlayerPrefs key and its index the achievement slot.

public enum coinsAchievement { coins10, coins100, coins1000 }

public enum goldCoinsAchievement { goldCoins5, goldCoins50, goldCoins200 }

public enum silverCoinsAchievement { silverCoins5, silverCoins50, silverCoins200 }

public enum bronzeCoinsAchievement { bronzeCoins5, bronzeCoins50, bronzeCoins200 }

public enum metersAchievement { meters100, meters1000, meters5000 }

public enum chocolateAchievement { chocolate1, chocolate10, chocolate50 }

public enum shieldAchievement { shield1, shield10, shield50 }

public enum startGameAchievement { gameStarted1, gameStarted10, gameStarted20, gameStarted30, gameStarted40, gameStarted50, gameStarted60 }
